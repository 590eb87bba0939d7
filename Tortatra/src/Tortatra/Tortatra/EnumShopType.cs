/*
 * Lists kinds of shops and places, each with a fixed integer code and a Persian display text
 * attached through EnumDescription from Zenvarex.Base.
 */
using Zenvarex.Base;

namespace Tortatra.Tortatra
{
    /// <summary>
    /// No member has the value zero, so an unassigned EnumShopType field holds 0, which matches
    /// none of the named kinds.
    /// </summary>
    public enum EnumShopType
    {
        /// <summary>
        /// Codes run from 1 to 36 without gaps and each is set explicitly, so reordering lines
        /// keeps every code unchanged; a new kind should take 37.
        /// </summary>
        [EnumDescription("داروخانه")]
        DrugStore = 1,
        [EnumDescription("دکه")]
        Dakke = 2,
        [EnumDescription("بيمارستان")]
        Bimarestan = 3,
        [EnumDescription("سالن ورزشي")]
        SaloonVarzeshi = 4,
        [EnumDescription("آبميوه - بستني")]
        Abmive = 5,
        /// <summary>
        /// Some texts join several related kinds with dashes, so one code covers all of them.
        /// </summary>
        [EnumDescription("پيتزا - اغذيه")]
        Pizza = 6,
        [EnumDescription("قنادي - آجيل - خشکبار")]
        Ghannadi = 7,
        [EnumDescription("سوپرمارکت")]
        Super = 8,
        [EnumDescription("رستوران - کبابي- طباخي")]
        Resturant = 9,
        [EnumDescription("دانشگاه - مدرسه")]
        University = 10,
        [EnumDescription("کترينگ")]
        Katering = 11,
        [EnumDescription("ميوه فروشي")]
        FruitStore = 12,
        [EnumDescription("قصابي- مرغ")]
        Butchers = 13,
        [EnumDescription("هتل - مهمانسرا")]
        Hotel = 14,
        [EnumDescription("کافي شاپ")]
        CofeeShop = 15,
        [EnumDescription("تعاوني مصرف")]
        Taavoni = 16,
        [EnumDescription("زنجيره اي - شهروند")]
        ChainStore = 17,
        [EnumDescription("پادگان")]
        Padegan = 18,
        [EnumDescription("وزارتخانه - سفارتخانه - زندان")]
        Embassy = 19,
        [EnumDescription("پارک")]
        Park = 20,
        [EnumDescription("عمده فروشي")]
        Omde = 21,
        [EnumDescription("سينما - فرهنگسرا")]
        Cinema = 22 ,
        [EnumDescription("نمایشگاه ماشین")]
        Namayeshgaah = 23,
        [EnumDescription("پاساژ")]
        Pasaj = 24,
        [EnumDescription("اسباب بازی فروش")]
        ToyStore=25,
        [EnumDescription("لوازم خانگي")]
        LavazaemKhanegi=26,
        [EnumDescription("کفش فروشي")]
        ShoesStore=27,
        [EnumDescription("طلافروشي")]
        Jewellery=28,
        [EnumDescription("بوتيک - لباس فروشی")]
        Botik=29,
        [EnumDescription("آهن قراضه")]
        Ghoraze=30,
        [EnumDescription("پمپ بنزین")]
        GasStation=31,
        [EnumDescription("تعميرگاه سنگين")]
        TamirgaahSangin=32,
        [EnumDescription("تعميرگاه سبک")]
        TamirgaahSabok=33,
        [EnumDescription("تعميرگاه لوازم خانگی")]
        TamirLavazem=34,
        [EnumDescription("لوازم آرايشي")]
        Arayeshi=35,
        /// <summary>
        /// The last member has no trailing comma, so one must be added before appending another
        /// member.
        /// </summary>
        [EnumDescription("الکتریکی")]
        Electrical=36
    }
}

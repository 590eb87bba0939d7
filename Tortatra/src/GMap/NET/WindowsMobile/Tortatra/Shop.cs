namespace GMap.NET.WindowsMobile.Tortatra
{
    public class Shop
    {
        /// <summary>
        /// The shop's type, one of EnumShopType's numbers, as text.
        /// </summary>
        public string shop_types_id;
    }
}

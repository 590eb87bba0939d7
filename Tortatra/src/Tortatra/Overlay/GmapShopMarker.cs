/*
 * Builds a map marker for one shop and draws it. The constructor turns the shop's shop_types_id
 * into an int and runs it through two parallel switches: one picks the icon bitmap, the other the
 * text label kept in type. The marker's Size is taken from the icon. Render draws that icon
 * unscaled so that its bottom-right corner sits on the marker's local position. Ids with no case
 * of their own fall back to the building icon and label.
 */
using System;
using GMap.NET.WindowsForms;
using GMap.NET;
using System.Drawing;
using Demo.WindowsMobile.Properties;
using GMap.NET.WindowsMobile.Tortatra;

namespace Tortatra.Overlay
{
   public class GmapShopMarker:GMapMarker
    {
        /// <summary>
        /// Label for the shop's type id, set once in the constructor; 0, unknown ids and ids 30 and
        /// 36 all get the same label.
        /// </summary>
        public string type ;
        /// <summary>
        /// Icon picked in the constructor; both Size and Render read it, so it must be set before
        /// the marker is drawn.
        /// </summary>
        public Bitmap icn = null;
        public GmapShopMarker(PointLatLng pos, Shop info) : base(pos)
        {
            // Convert.ToInt32 turns a null id into 0, which lands in the default case; if the id
            // is text that is not a number, it throws FormatException and no marker is built.
            icn = this.getImageFromShopType(Convert.ToInt32(info.shop_types_id));
            // Has to follow the icn assignment, since it copies the icon's width and height.
            Size = icn.Size;
            // The same id goes to getShopType, so the icon and the label always come from matching
            // case numbers.
            type = this.getShopType(Convert.ToInt32(info.shop_types_id));
        }
        public override void Render(Graphics g)
        {
            // Subtracting the full width and height puts the icon above and to the left of the
            // point: at local position (100, 80), a 24×24 icon is drawn from (76, 56), so the
            // point is its bottom-right corner.
            DrawImageUnscaled(g, icn, LocalPosition.X - icn.Width, LocalPosition.Y - icn.Height);
        }




        /// <summary>
        /// Must cover the same ids as getShopType; adding a type means a case in both switches.
        /// </summary>
        private Bitmap getImageFromShopType(int type)
        {
            switch (type)
            {
                case 1:
                    return Resources.medical;
                case 2:
                    return Resources.dakke;
                case 3:
                    return Resources.bimarestan;
                case 4:
                    return Resources.varzeshi;
                case 5:
                    return Resources.bastani;
                case 6:
                    return Resources.pizza;
                case 7:
                    return Resources.ghanadi;
                case 8:
                    return Resources.supermarket;
                case 9:
                    return Resources.restoran;
                case 10:
                    return Resources.madrese;
                case 11:
                    return Resources.ketring;
                case 12:
                    return Resources.mivehforoshi;
                case 13:
                    return Resources.ghasabi;
                case 14:
                    return Resources.hotel;
                case 15:
                    return Resources.kafishop;
                case 16:
                    return Resources.tavoni;
                case 17:
                    return Resources.zanjirei;
                case 18:
                    return Resources.padegan;
                case 19:
                    return Resources.sefarat;
                case 20:
                    return Resources.park;
                case 21:
                    return Resources.omdeforoshi;
                case 22:
                    return Resources.sinema;
                case 23:
                    return Resources.namayeshgah_mashin;
                case 24:
                    return Resources.pasaj;
                case 25:
                    return Resources.asbabbazi;
                case 26:
                    return Resources.lavazem_khanegi;
                case 27:
                    return Resources.kafshforoshi;
                case 28:
                    return Resources.talaforoshi;
                case 29:
                    return Resources.lebasforoshi;
                case 30:
                    return Resources.building;
                case 31:
                    return Resources.gas;
                // 32 to 35 share the tamirgah icon; getShopType also gives them one shared
                // label.
                case 32:
                    return Resources.tamirgah;
                case 33:
                    return Resources.tamirgah;
                case 34:
                    return Resources.tamirgah;
                case 35:
                    return Resources.tamirgah;
                // 36 and the default share the building icon with 30, so any other id, including 0
                // and negatives, shows that icon too.
                case 36:
                    return Resources.building;
                default:
                    return Resources.building;
            }

        }
        /// <summary>
        /// Returns the label for a type id, which the constructor stores in type; its cases line up
        /// one to one with getImageFromShopType.
        /// </summary>
        private string getShopType(int type)
        {
            switch (type)
            {
                case 1:
                    return "داروخانه";
                case 2:
                    return "دکه";
                case 3:
                    return "بیمارستان";
                case 4:
                    return "ورزشی";
                case 5:
                    return "بستنی";
                case 6:
                    return "پیتزا";
                case 7:
                    return "قنادی";
                case 8:
                    return "سوپر مارکت";
                case 9:
                    return "رستوران";
                case 10:
                    return "مدرسه";
                case 11:
                    return "کترینگ";
                case 12:
                    return "میوه فروشی";
                case 13:
                    return "قصابی";
                case 14:
                    return "هتل";
                case 15:
                    return "کافی شاپ";
                case 16:
                    return "تعاونی";
                case 17:
                    return "فروشگاه زنجیره ای";
                case 18:
                    return "پادگان";
                case 19:
                    return "سفارت";
                case 20:
                    return "پارک";
                case 21:
                    return "عمده فروشی";
                case 22:
                    return "سینما";
                case 23:
                    return "نمایشگاه ماشین";
                case 24:
                    return "پاساژ";
                case 25:
                    return "اسباب بازی فروشی";
                case 26:
                    return "لوازم خانگی";
                case 27:
                    return "کفش فروشی";
                case 28:
                    return "طلا فروشی";
                case 29:
                    return "لباس فروشی";
                case 30:
                    return "ساختمان";
                case 31:
                    return "گاز";
                case 32:
                    return "تعمیرگاه";
                case 33:
                    return "تعمیرگاه";
                case 34:
                    return "تعمیرگاه";
                case 35:
                    return "تعمیرگاه";
                case 36:
                    return "ساختمان";
                // Unknown ids get the same label as 30 and 36.
                default:
                    return "ساختمان";
            }

        }


    }
}

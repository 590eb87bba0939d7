/*
 * Plain data record for one branch: ids, an icon number, name, code, address and phone text, a
 * latitude and longitude, and a dist value. The constructors only copy arguments into fields, and
 * only the ten-argument one sets dist, which otherwise stays 0.
 */
using GMap.NET.WindowsForms;
using GMap.NET;

namespace Tortatra.Tortatra
{
   public class Branch
    {

        public int id;
        public int sectionId;
        public int icon;
        public string name;
        public string code;
        public string address;
        public string tel;
        public double lat;
        public double lng;
        public double dist;

        public Branch() { }

        /// <summary>
        /// address comes before tel in the arguments even though the body assigns tel first; both
        /// are strings, so a call that swaps them still compiles.
        /// </summary>
        public Branch(int id,int sectionId, int icon, string name,string code, string address,string tel , double lat, double lng)
        {
            this.id = id;
           this.sectionId = sectionId;
            this.icon = icon;
            this.name = name;
            this.code = code;
            this.tel = tel;
            this.address = address;
            this.lat = lat;
            this.lng = lng;

        }


        public Branch(int id, int sectionId, int icon, string name, string code, string address, string tel, double lat, double lng, double dist)
        {
            this.id = id;
            this.sectionId = sectionId;
            this.icon = icon;
            this.name = name;
            this.code = code;
            this.tel = tel;
            this.address = address;
            this.lat = lat;
            this.lng = lng;
            this.dist = dist;

        }
    }
}

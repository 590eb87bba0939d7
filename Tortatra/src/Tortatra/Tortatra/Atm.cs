/*
 * Plain data record for one ATM: ids, an icon number, name, code, terminal and address text, a
 * latitude and longitude, and a dist value. It has no behavior of its own; both full constructors
 * copy their arguments into the fields and differ only in setting dist.
 */
using GMap.NET.WindowsForms;
using GMap.NET;

namespace Tortatra.Tortatra
{
   public class Atm
    {

        public int id ; 
        public string name;
        public string code;
        public string terminal;
        public string address;
        public int branchId;
        public double lat;
        public double lng;
        public int icon;
        public double dist;


        /// <summary>
        /// Leaves every field at its default (null strings, zero numbers) for filling in one by
        /// one.
        /// </summary>
        public Atm()
        {
        }


        /// <summary>
        /// dist is not set here and stays 0.
        /// </summary>
        public Atm(int id,int branchId,int icon ,string name, string code, string terminal, string address, double lat, double lng)
        {
            this.id = id;
            this.branchId = branchId;
            this.icon = icon;
            this.name = name;
            this.code = code;
            this.terminal = terminal;
            this.address = address;
            this.lat = lat;
            this.lng = lng;
        }

        public Atm(int id, int branchId, int icon, string name, string code, string terminal, string address, double lat, double lng, double dist)
        {
            this.id = id;
            this.branchId = branchId;
            this.icon = icon;
            this.name = name;
            this.code = code;
            this.terminal = terminal;
            this.address = address;
            this.lat = lat;
            this.lng = lng;
            this.dist = dist;
        }
    }
}

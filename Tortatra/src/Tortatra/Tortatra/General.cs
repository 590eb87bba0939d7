namespace Tortatra.Tortatra
{
    /// <summary>
    /// A branch or a cash machine, as the quick search lists them.
    /// </summary>
    public class General
    {
        public int id;
        /// <summary>
        /// 1 for a branch, 2 for a cash machine.
        /// </summary>
        public int type;
        public string name;
        public string code;
        public string address;
        /// <summary>
        /// A branch's phone number or a cash machine's terminal.
        /// </summary>
        public string specificFeild;
        public double lat;
        public double lng;

        public General(int id, int type, string name, string code, string address, string specificFeild, double lat, double lng)
        {
            this.id = id;
            this.type = type;
            this.name = name;
            this.code = code;
            this.address = address;
            this.specificFeild = specificFeild;
            this.lat = lat;
            this.lng = lng;
        }
    }
}

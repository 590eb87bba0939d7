using System;
using System.IO;

namespace GMap.NET.WindowsMobile
{
    /// <summary>
    /// State and settings shared by the program's parts.
    /// </summary>
    public static class Details
    {
        /// <summary>
        /// The last GPS fix as text; "-1" while there is none.
        /// </summary>
        public static string current_latitude = "-1";
        public static string current_longitude = "-1";

        /// <summary>
        /// The error log TextFileLogger writes, in the program's folder.
        /// </summary>
        public static string exceptionPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exceptions.txt");

        /// <summary>
        /// Corners of the Tehran area the map covers.
        /// </summary>
        public const double MinLatitude = 35.55;
        public const double MinLongitude = 51.10;
        public const double MaxLatitude = 35.83;
        public const double MaxLongitude = 51.62;
    }
}

using System;

namespace GMap.NET.WindowsMobile.Tortatra
{
    /// <summary>
    /// One reading of the GPS receiver. Without a fix the valid flags are false; what the receiver
    /// does not report stays null.
    /// </summary>
    public class TempGpsPosition : Position
    {
        public bool LatitudeValid;
        public bool LongitudeValid;
        public DateTime Time;
        public double? Speed;
        public double? SeaLevelAltitude;
        public double? EllipsoidAltitude;
        public int? SatellitesInViewCount;
        public int? SatelliteCount;
        public double? PositionDilutionOfPrecision;
        public double? HorizontalDilutionOfPrecision;
        public double? VerticalDilutionOfPrecision;
        internal FixQuality FixQuality;
        internal FixType FixType;
        internal FixSelection FixSelection;
    }
}

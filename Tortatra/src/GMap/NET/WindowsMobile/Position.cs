namespace GMap.NET.WindowsMobile
{
    /// <summary>
    /// A place on the earth, in degrees.
    /// </summary>
    public class Position
    {
        public double Latitude;
        public double Longitude;
    }
}

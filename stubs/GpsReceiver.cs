// Stand-in for the phone's GPS receiver (gpsapi.dll on Windows Mobile). It reports a fix from the
// environment variable GPS_POSITION, "latitude longitude" in the invariant culture, and no fix
// when that is unset or unreadable.
using System;
using System.Globalization;

namespace GpsApi
{
    public static class GpsReceiver
    {
        public static bool TryGetFix(out double latitude, out double longitude)
        {
            latitude = longitude = 0;
            string value = Environment.GetEnvironmentVariable("GPS_POSITION");
            if (value == null)
            {
                return false;
            }
            string[] parts = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 2
                && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude);
        }
    }
}

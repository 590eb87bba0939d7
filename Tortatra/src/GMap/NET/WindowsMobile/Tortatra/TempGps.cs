using System;
using System.Threading;
using GpsApi;
using Tortatra.Tortatra;

namespace GMap.NET.WindowsMobile.Tortatra
{
    /// <summary>
    /// Between Open and Close, reads the GPS receiver about once a second on a background timer
    /// and raises LocationChanged with each reading.
    /// </summary>
    public class TempGps
    {
        Timer timer;

        public event LocationChangedEventHandler LocationChanged;

        public bool Opened
        {
            get { return timer != null; }
        }

        public void Open()
        {
            if (timer == null)
            {
                timer = new Timer(Read, null, 0, 1000);
            }
        }

        public void Close()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        void Read(object state)
        {
            TempGpsPosition position = new TempGpsPosition();
            position.Time = DateTime.UtcNow;
            double latitude, longitude;
            if (GpsReceiver.TryGetFix(out latitude, out longitude))
            {
                position.Latitude = latitude;
                position.Longitude = longitude;
                position.LatitudeValid = position.LongitudeValid = true;
                // The receiver gives a two-dimensional fix of its own choosing.
                position.FixQuality = FixQuality.Gps;
                position.FixType = FixType.XyD;
                position.FixSelection = FixSelection.Auto;
            }
            LocationChangedEventHandler handler = LocationChanged;
            if (handler != null)
            {
                handler(this, new TempLocationChangedEventArgs(position));
            }
        }
    }
}

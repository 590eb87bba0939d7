/*
 * Carries one GPS reading from TempGps's timer to LocationChanged handlers; the device-state
 * arguments class carries no data.
 */
using System;
using GMap.NET.WindowsMobile.Tortatra;

namespace Tortatra.Tortatra
{
    public class TempLocationChangedEventArgs : EventArgs
    {
        public readonly TempGpsPosition Position;

        public TempLocationChangedEventArgs(TempGpsPosition position)
        {
            this.Position = position;
        }
    }

    public class TempDeviceStateChangedEventArgs : EventArgs
    {
    }
}

using Tortatra.Tortatra;
namespace GMap.NET.WindowsMobile.Tortatra
{
    /// <summary>
    /// device state changed event handler
    /// </summary>
    public delegate void DeviceStateChangedEventHandler(object sender, TempDeviceStateChangedEventArgs args);
    /// <summary>
    /// location changed event handler
    /// </summary>
    public delegate void LocationChangedEventHandler(object sender, TempLocationChangedEventArgs args);

}

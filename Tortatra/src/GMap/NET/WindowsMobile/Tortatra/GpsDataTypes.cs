namespace GMap.NET.WindowsMobile.Tortatra
{
    /// <summary>
    /// fix selection mode
    /// </summary>
    enum FixSelection
    {
        /// <summary>
        /// Unknown comes first so it is 0, the default of any unset field.
        /// </summary>
        Unknown,
        Auto,
        Manual
    }

    /// <summary>
    /// fix quality mode
    /// </summary>
    enum FixQuality
    {
        Unknown,
        Gps,
        DGps
    }

    /// <summary>
    /// fix type
    /// </summary>
    enum FixType
    {
        Unknown,
        XyD,
        XyzD
    }
}

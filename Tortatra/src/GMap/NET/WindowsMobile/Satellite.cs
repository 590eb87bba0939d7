namespace GMap.NET.WindowsMobile
{
    /// <summary>
    /// A GPS satellite in view; the receiver here reports none.
    /// </summary>
    public class Satellite
    {
    }
}

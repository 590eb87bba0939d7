using System.Drawing;
using GMap.NET.WindowsForms;
using GMap.NET;

namespace Tortatra.Tortatra.Overlay
{
    /// <summary>
    /// Map marker for a cash machine, drawn with the ATM icon resource.
    /// </summary>
    public class GmapAtmMarker : GMapMarker
    {
        public int atmId;
        public Bitmap icn = null;
        public GmapAtmMarker(PointLatLng pos)
            : base(pos)
        {
            icn = Demo.WindowsMobile.Properties.Resources.atm_small;
            Size = icn.Size;
        }

        public override void Render(Graphics g)
        {
            // The icon's bottom-right corner sits on the point, as in GmapBranchMarker.
            DrawImageUnscaled(g, icn, LocalPosition.X - icn.Width, LocalPosition.Y - icn.Height);
        }
    }
}

/*
 * Map marker that draws the same bundled branch icon for every instance, sized to that icon.
 */
using System.Drawing;
using GMap.NET.WindowsForms;
using GMap.NET;

namespace Tortatra.Tortatra.Overlay
{
    public class GmapBranchMarker : GMapMarker
    {
        public int branchId;
        public Bitmap icn = null;
        public GmapBranchMarker(PointLatLng pos)
            : base(pos)
        {
            icn = getImage();
            Size = icn.Size;
        }

        public override void Render(Graphics g)
        {
            // Subtracting the full width and height puts the icon's lower-right corner on the
            // position, e.g. a 16x16 icon at (100,50) draws from (84,34).
            DrawImageUnscaled(g, icn, LocalPosition.X - icn.Width, LocalPosition.Y - icn.Height);
        }

        private Bitmap getImage()
        {
            return Demo.WindowsMobile.Properties.Resources.branch_icon;
        }

    }
}

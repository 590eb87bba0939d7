/*
 * Map marker that shows the person bitmap from resources, sized to that bitmap and drawn unscaled
 * with its bottom-right corner on the marker's local position, the same way the shop marker is
 * drawn.
 */
using GMap.NET.WindowsForms;
using GMap.NET;
using System.Drawing;
using Demo.WindowsMobile.Properties;
using GMap.NET.WindowsMobile.Tortatra;

namespace Tortatra.Tortatra.Overlay
{
    public class GmapPerson : GMapMarker
    {
        public  Bitmap icn = null;
        public GmapPerson(PointLatLng pos)
           : base(pos)
        {
            icn = this.getImage();
            Size = icn.Size;
        }

        public override void Render(Graphics g)
        {
            DrawImageUnscaled(g, icn, LocalPosition.X - icn.Width, LocalPosition.Y - icn.Height);
        }

        private Bitmap getImage()
        {
            return Resources.person;
        }

    }
}

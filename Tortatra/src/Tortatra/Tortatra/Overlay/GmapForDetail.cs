using System.Drawing;
using GMap.NET.WindowsForms;
using GMap.NET;

namespace Tortatra.Tortatra.Overlay
{
    /// <summary>
    /// A box with a marker's details, standing left of the marker's icon with its bottom level
    /// with the icon's.
    /// </summary>
    public class GmapForDetail : GMapMarker
    {
        static readonly Font font = new Font(FontFamily.GenericSansSerif, 8F);
        string text;

        public GmapForDetail(PointLatLng pos, string text, Size markerSize)
            : base(pos)
        {
            // MainForm breaks its lines with "\n\r"; each is drawn as one line break.
            this.text = text.Replace("\n\r", "\n");
            Offset = new System.Drawing.Point(-markerSize.Width, 0);
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Size = Size.Ceiling(g.MeasureString(this.text, font)) + new Size(4, 4);
            }
        }

        public override void Render(Graphics g)
        {
            Rectangle box = new Rectangle(LocalPosition.X - Size.Width, LocalPosition.Y - Size.Height, Size.Width - 1, Size.Height - 1);
            g.FillRectangle(Brushes.LightYellow, box);
            g.DrawRectangle(Pens.Black, box);
            g.DrawString(text, font, Brushes.Black, box.X + 2, box.Y + 2);
        }
    }
}

// Stand-in for the GMap.NET map library, which no registry serves: the overlays (markers) that
// the map control places, draws and hit-tests.
using System.Drawing;
using System.Windows.Forms;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// The map's layers, drawn in this order, so the last is on top.
    /// </summary>
    public enum OverlayLayers
    {
        Markers,
        Personal,
        Detail
    }

    public enum MarkerTooltipMode
    {
        OnMouseOver,
        Always
    }

    public delegate void OverlayClick(GMapOverlay item, MouseEventArgs e);

    /// <summary>
    /// Something drawn on the map at a geographic position. The control sets LocalPosition (the
    /// position in its pixels, plus Offset) whenever the position or the view changes.
    /// </summary>
    public class GMapOverlay
    {
        PointLatLng position;
        System.Drawing.Point offset;
        internal GMapControl Map;

        public System.Drawing.Point LocalPosition;
        public Size Size;
        public string ToolTipText = string.Empty;
        public MarkerTooltipMode ToolTipMode;

        public GMapOverlay()
        {
        }

        public GMapOverlay(PointLatLng pos)
        {
            position = pos;
        }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                Changed();
            }
        }

        public System.Drawing.Point Offset
        {
            get { return offset; }
            set
            {
                offset = value;
                Changed();
            }
        }

        /// <summary>
        /// Where the overlay takes clicks and the pointer: its Size, with LocalPosition as the
        /// bottom-right corner, where the markers draw their icon.
        /// </summary>
        internal Rectangle Area
        {
            get { return new Rectangle(LocalPosition.X - Size.Width, LocalPosition.Y - Size.Height, Size.Width, Size.Height); }
        }

        void Changed()
        {
            if (Map != null)
            {
                Map.UpdateLocalPosition(this);
                Map.Invalidate();
            }
        }

        public virtual void Render(Graphics g)
        {
        }

        protected void DrawImageUnscaled(Graphics g, Image image, int x, int y)
        {
            g.DrawImageUnscaled(image, x, y);
        }
    }

    public class GMapMarker : GMapOverlay
    {
        public GMapMarker(PointLatLng pos)
            : base(pos)
        {
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>
    /// A green dot filling its Size from LocalPosition.
    /// </summary>
    public class GMapMarkerGoogleGreen : GMapMarker
    {
        public GMapMarkerGoogleGreen(PointLatLng pos)
            : base(pos)
        {
            Size = new Size(12, 12);
        }

        public override void Render(Graphics g)
        {
            g.FillEllipse(Brushes.Green, LocalPosition.X, LocalPosition.Y, Size.Width, Size.Height);
        }
    }

    public class GMapMarkerCross : GMapMarker
    {
        public GMapMarkerCross(PointLatLng pos)
            : base(pos)
        {
        }
    }
}

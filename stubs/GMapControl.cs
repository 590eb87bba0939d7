// Stand-in for the GMap.NET map control, which no registry serves. It keeps the view (centre and
// zoom, Web Mercator), places and draws the overlays layer by layer, shows their tooltips, reports
// clicks on them and pans when dragged. No tile server can be reached here, so the map itself
// shows only its BackColor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GMap.NET.WindowsForms
{
    public class GMapControl : UserControl
    {
        readonly List<GMapOverlay>[] layers = new List<GMapOverlay>[Enum.GetValues(typeof(OverlayLayers)).Length];
        readonly MapManager manager = new MapManager();
        readonly MercatorProjection projection = new MercatorProjection();
        static readonly Font toolTipFont = new Font(FontFamily.GenericSansSerif, 8F);
        PointLatLng currentPosition;
        double zoom = 1;
        GMapOverlay hovered;
        System.Drawing.Point dragStart;
        System.Drawing.Point dragStartCenter;
        bool dragging;
        // A drag or a click counts only for a press that began on the map.
        bool pressed;

        /// <summary>
        /// This stub never reads MapType, PolygonsEnabled, RoutesEnabled or ShowTileGridLines. In
        /// GMap.NET the map type picks the tile source, and the other three turn on drawing of
        /// polygons, routes and tile borders.
        /// </summary>
        public MapType MapType;
        public bool CanDragMap;
        public bool MarkersEnabled = true;
        public bool PolygonsEnabled;
        public bool RoutesEnabled;
        public bool ShowTileGridLines;
        public int MinZoom = 1;
        public int MaxZoom = 18;

        public event OverlayClick OnOvrlayClick;

        public GMapControl()
        {
            for (int i = 0; i < layers.Length; i++)
            {
                layers[i] = new List<GMapOverlay>();
            }
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// The manager's Mode is never read in this stub. GMap.NET uses it to choose where tiles
        /// are loaded from.
        /// </summary>
        public MapManager Manager
        {
            get { return manager; }
        }

        public MercatorProjection Projection
        {
            get { return projection; }
        }

        /// <summary>
        /// Kept within MinZoom..MaxZoom.
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                UpdateView();
            }
        }

        /// <summary>
        /// The point at the control's centre.
        /// </summary>
        public PointLatLng CurrentPosition
        {
            get { return currentPosition; }
            set
            {
                currentPosition = value;
                UpdateView();
            }
        }

        public RectLatLng CurrentViewArea
        {
            get
            {
                PointLatLng topLeft = FromLocalToLatLng(new System.Drawing.Point(0, 0));
                PointLatLng bottomRight = FromLocalToLatLng(new System.Drawing.Point(Width, Height));
                return new RectLatLng(topLeft.Lat, topLeft.Lng, bottomRight.Lat, bottomRight.Lng);
            }
        }

        public void AddOverlay(GMapOverlay overlay, OverlayLayers layer)
        {
            overlay.Map = this;
            layers[(int)layer].Add(overlay);
            UpdateLocalPosition(overlay);
            Invalidate();
        }

        public void ClearOverlays()
        {
            foreach (OverlayLayers layer in Enum.GetValues(typeof(OverlayLayers)))
            {
                ClearOverlaysByKey(layer);
            }
        }

        public void ClearOverlaysByKey(OverlayLayers layer)
        {
            foreach (GMapOverlay overlay in layers[(int)layer])
            {
                overlay.Map = null;
            }
            layers[(int)layer].Clear();
            Invalidate();
        }

        System.Drawing.Point CenterPixel
        {
            get
            {
                Point center = projection.FromLatLngToPixel(currentPosition, (int)zoom);
                return new System.Drawing.Point(center.X, center.Y);
            }
        }

        PointLatLng FromLocalToLatLng(System.Drawing.Point local)
        {
            System.Drawing.Point center = CenterPixel;
            return projection.FromPixelToLatLng(new Point(center.X + local.X - Width / 2, center.Y + local.Y - Height / 2), (int)zoom);
        }

        internal void UpdateLocalPosition(GMapOverlay overlay)
        {
            System.Drawing.Point center = CenterPixel;
            Point p = projection.FromLatLngToPixel(overlay.Position, (int)zoom);
            overlay.LocalPosition = new System.Drawing.Point(p.X - center.X + Width / 2 + overlay.Offset.X,
                                                             p.Y - center.Y + Height / 2 + overlay.Offset.Y);
        }

        void UpdateView()
        {
            foreach (List<GMapOverlay> layer in layers)
            {
                foreach (GMapOverlay overlay in layer)
                {
                    UpdateLocalPosition(overlay);
                }
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateView();
        }

        /// <summary>
        /// The topmost overlay whose area holds the point, or null.
        /// </summary>
        GMapOverlay OverlayAt(System.Drawing.Point p)
        {
            for (int i = layers.Length - 1; i >= 0; i--)
            {
                for (int j = layers[i].Count - 1; j >= 0; j--)
                {
                    if (layers[i][j].Area.Contains(p))
                    {
                        return layers[i][j];
                    }
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
            dragStartCenter = CenterPixel;
            dragging = false;
            pressed = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (CanDragMap && pressed && e.Button == MouseButtons.Left)
            {
                int dx = e.X - dragStart.X;
                int dy = e.Y - dragStart.Y;
                // A move within the system's drag size is still a click.
                dragging |= Math.Abs(dx) * 2 > SystemInformation.DragSize.Width || Math.Abs(dy) * 2 > SystemInformation.DragSize.Height;
                if (dragging)
                {
                    CurrentPosition = projection.FromPixelToLatLng(new Point(dragStartCenter.X - dx, dragStartCenter.Y - dy), (int)zoom);
                }
            }
            GMapOverlay over = OverlayAt(e.Location);
            if (over != hovered)
            {
                hovered = over;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = null;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            GMapOverlay item = pressed && !dragging ? OverlayAt(e.Location) : null;
            dragging = false;
            pressed = false;
            if (item != null && OnOvrlayClick != null)
            {
                OnOvrlayClick(item, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (MarkersEnabled)
            {
                foreach (List<GMapOverlay> layer in layers)
                {
                    foreach (GMapOverlay overlay in layer)
                    {
                        overlay.Render(e.Graphics);
                    }
                }
                foreach (List<GMapOverlay> layer in layers)
                {
                    foreach (GMapOverlay overlay in layer)
                    {
                        if (overlay.ToolTipText.Length > 0 && (overlay.ToolTipMode == MarkerTooltipMode.Always || overlay == hovered))
                        {
                            DrawToolTip(e.Graphics, overlay);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// The tooltip's box starts at the overlay's LocalPosition, moved in to fit the control.
        /// Its lines break where the text does ("\n\r", "\r\n" or "\n").
        /// </summary>
        void DrawToolTip(Graphics g, GMapOverlay overlay)
        {
            string text = overlay.ToolTipText.Replace("\n\r", "\n");
            Size size = Size.Ceiling(g.MeasureString(text, toolTipFont)) + new Size(6, 6);
            int x = Math.Max(0, Math.Min(overlay.LocalPosition.X, Width - size.Width));
            int y = Math.Max(0, Math.Min(overlay.LocalPosition.Y, Height - size.Height));
            Rectangle box = new Rectangle(x, y, size.Width - 1, size.Height - 1);
            g.FillRectangle(SystemBrushes.Info, box);
            g.DrawRectangle(SystemPens.InfoText, box);
            g.DrawString(text, toolTipFont, SystemBrushes.InfoText, x + 3, y + 3);
        }
    }
}

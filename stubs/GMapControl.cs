// Stand-in for the GMap.NET map control, which no registry serves. It keeps the view (centre and
// zoom, Web Mercator) and places and draws the overlays layer by layer. No tile server can be
// reached here, so the map itself shows only its BackColor.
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
        PointLatLng currentPosition;
        double zoom = 1;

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
            }
            base.OnPaint(e);
        }
    }
}

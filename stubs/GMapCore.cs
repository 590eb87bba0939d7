// Stand-in for the GMap.NET map library, which no registry serves: the coordinate types and the
// Web Mercator projection (256-pixel tiles) that the map control and the program use.
using System;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public double Lat;
        public double Lng;

        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }
    }

    public struct Point
    {
        public int X;
        public int Y;

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public struct RectLatLng
    {
        public double Top;
        public double Left;
        public double Bottom;
        public double Right;

        public RectLatLng(double top, double left, double bottom, double right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }
    }

    public enum MapType
    {
        GoogleMap
    }

    /// <summary>
    /// Where tiles come from; no tile server is reachable here, so none are loaded.
    /// </summary>
    public enum AccessMode
    {
        ServerAndCache
    }

    public class MapManager
    {
        public AccessMode Mode = AccessMode.ServerAndCache;
    }

    /// <summary>
    /// Web Mercator: the world is 256 * 2^zoom pixels square, north-west corner at (0, 0).
    /// </summary>
    public class MercatorProjection
    {
        public const int TileSize = 256;
        const double MaxLatitude = 85.05112878;

        public Point FromLatLngToPixel(PointLatLng p, int zoom)
        {
            double size = (double)TileSize * (1 << zoom);
            double lat = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, p.Lat));
            double sin = Math.Sin(lat * Math.PI / 180);
            double x = (p.Lng + 180) / 360 * size;
            double y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size;
            return new Point((int)Math.Round(x), (int)Math.Round(y));
        }

        public PointLatLng FromPixelToLatLng(Point p, int zoom)
        {
            double size = (double)TileSize * (1 << zoom);
            double lng = p.X / size * 360 - 180;
            double lat = 90 - 360 * Math.Atan(Math.Exp((p.Y / size - 0.5) * 2 * Math.PI)) / Math.PI;
            return new PointLatLng(lat, lng);
        }

        public Point FromPixelToTileXY(Point p)
        {
            return new Point(p.X / TileSize, p.Y / TileSize);
        }
    }
}

// Stand-in for the DevExpress map (DevExpress.XtraMap, DevExpress.Map), which is not served.
// A plain renderer: MapControl draws a light background, for an image layer the grid of the
// 256-pixel Web-Mercator tiles it would show (the tile provider fetches nothing, but raises
// WebRequest once for each tile it would ask for), and the vector items as dots and callout
// texts at their positions. It exports that drawing to an image file, converts screen points to
// coordinates from CenterPoint and ZoomLevel, and raises MapItemClick when an item is clicked.
// Only the members the project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Map;

namespace DevExpress.Map
{
    public abstract class CoordPoint
    {
    }
}

namespace DevExpress.XtraMap
{
    public class GeoPoint : CoordPoint
    {
        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public delegate void MapItemClickEventHandler(object sender, MapItemClickEventArgs e);
    public delegate void MapWebRequestEventHandler(object sender, MapWebRequestEventArgs e);

    public class MapControl : Control
    {
        private double zoomLevel = 1;
        private GeoPoint centerPoint = new GeoPoint(0, 0);

        public MapControl()
        {
            Layers = new MapLayerCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event MapItemClickEventHandler MapItemClick;

        public MapLayerCollection Layers { get; }
        /// <summary>
        /// Only stored: no item image is ever drawn from it, even when a layer sets ItemImageIndex,
        /// unlike DevExpress, where items can show images from this list.
        /// </summary>
        public object ImageList { get; set; }

        /// <summary>
        /// Taken as given, with no bounds, unlike DevExpress, which keeps it between MinZoomLevel
        /// and MaxZoomLevel.
        /// </summary>
        public double ZoomLevel
        {
            get { return zoomLevel; }
            set { zoomLevel = value; Invalidate(); }
        }

        public GeoPoint CenterPoint
        {
            get { return centerPoint; }
            set { centerPoint = value; Invalidate(); }
        }

        public void ExportToImage(string path, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, bitmap.Size);
                }
                bitmap.Save(path, format);
            }
        }

        public CoordPoint ScreenPointToCoordPoint(Point point)
        {
            double world = WorldSize();
            double x = WorldX(centerPoint.Longitude, world) + point.X - Width / 2.0;
            double y = WorldY(centerPoint.Latitude, world) + point.Y - Height / 2.0;
            double latitude = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / world))) * 180 / Math.PI;
            return new GeoPoint(latitude, x / world * 360 - 180);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientSize);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (MapItem item in VisibleItems())
            {
                PointF p = ToScreen(item.Location, ClientSize);
                float reach = (item is MapDot dot ? dot.Size / 2f : 0) + 4;
                if (Math.Abs(p.X - e.X) <= reach && Math.Abs(p.Y - e.Y) <= reach)
                {
                    MapItemClick?.Invoke(this, new MapItemClickEventArgs(item, e));
                    return;
                }
            }
        }

        private IEnumerable<MapItem> VisibleItems()
        {
            foreach (MapLayerBase layer in Layers)
            {
                VectorItemsLayer vectors = layer as VectorItemsLayer;
                if (vectors == null || vectors.Data == null)
                {
                    continue;
                }
                foreach (MapItem item in vectors.Data.Items)
                {
                    if (item.Location != null)
                    {
                        yield return item;
                    }
                }
            }
        }

        private void Draw(Graphics g, Size size)
        {
            g.Clear(Color.FromArgb(238, 242, 236));
            foreach (MapLayerBase layer in Layers)
            {
                ImageLayer image = layer as ImageLayer;
                if (image != null)
                {
                    DrawTiles(g, image, size);
                }
            }
            foreach (MapItem item in VisibleItems())
            {
                PointF p = ToScreen(item.Location, size);
                MapDot dot = item as MapDot;
                MapCallout callout = item as MapCallout;
                if (dot != null)
                {
                    RectangleF r = new RectangleF(p.X - dot.Size / 2f, p.Y - dot.Size / 2f, dot.Size, dot.Size);
                    using (Brush fill = new SolidBrush(dot.Fill))
                    using (Pen stroke = new Pen(dot.Stroke, 2))
                    {
                        g.FillEllipse(fill, r);
                        g.DrawEllipse(stroke, r);
                    }
                }
                else if (callout != null)
                {
                    string text = callout.Text ?? "";
                    SizeF s = g.MeasureString(text, Font);
                    RectangleF box = new RectangleF(p.X - s.Width / 2 - 3, p.Y - s.Height - 24, s.Width + 6, s.Height + 4);
                    Color color = callout.Layer?.ItemStyle?.TextColor ?? Color.Black;
                    g.FillRectangle(Brushes.White, box);
                    g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                    g.DrawLine(Pens.Gray, p.X, p.Y, p.X, box.Bottom);
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.DrawString(text, Font, brush, box.X + 3, box.Y + 2);
                    }
                }
            }
        }

        private void DrawTiles(Graphics g, ImageLayer layer, Size size)
        {
            double world = WorldSize();
            int zoom = (int)Math.Floor(zoomLevel);
            int count = 1 << zoom;
            double tile = world / count;
            double left = WorldX(centerPoint.Longitude, world) - size.Width / 2.0;
            double top = WorldY(centerPoint.Latitude, world) - size.Height / 2.0;
            for (int ty = Math.Max(0, (int)Math.Floor(top / tile)); ty < count && ty * tile < top + size.Height; ty++)
            {
                for (int tx = (int)Math.Floor(left / tile); tx * tile < left + size.Width; tx++)
                {
                    float x = (float)(tx * tile - left);
                    float y = (float)(ty * tile - top);
                    int column = (tx % count + count) % count;
                    g.DrawRectangle(Pens.LightGray, x, y, (float)tile, (float)tile);
                    g.DrawString(zoom + "/" + column + "/" + ty, Font, Brushes.DarkGray, x + 2, y + 2);
                    layer.DataProvider?.RequestTile(zoom, column, ty);
                }
            }
        }

        private PointF ToScreen(GeoPoint point, Size size)
        {
            double world = WorldSize();
            double x = WorldX(point.Longitude, world) - WorldX(centerPoint.Longitude, world) + size.Width / 2.0;
            double y = WorldY(point.Latitude, world) - WorldY(centerPoint.Latitude, world) + size.Height / 2.0;
            return new PointF((float)x, (float)y);
        }

        private double WorldSize()
        {
            return 256 * Math.Pow(2, zoomLevel);
        }

        private static double WorldX(double longitude, double world)
        {
            return (longitude + 180) / 360 * world;
        }

        private static double WorldY(double latitude, double world)
        {
            double r = Math.Max(-85.05112878, Math.Min(85.05112878, latitude)) * Math.PI / 180;
            return (1 - Math.Log(Math.Tan(r) + 1 / Math.Cos(r)) / Math.PI) / 2 * world;
        }
    }

    public abstract class MapLayerBase
    {
        internal MapControl Map { get; set; }

        internal void Changed()
        {
            Map?.Invalidate();
        }
    }

    public class MapLayerCollection : Collection<MapLayerBase>
    {
        private readonly MapControl map;

        internal MapLayerCollection(MapControl map)
        {
            this.map = map;
        }

        protected override void InsertItem(int index, MapLayerBase item)
        {
            item.Map = map;
            base.InsertItem(index, item);
            map.Invalidate();
        }
    }

    public class ImageLayer : MapLayerBase
    {
        public OpenStreetMapDataProvider DataProvider { get; set; }
    }

    public class VectorItemsLayer : MapLayerBase
    {
        private MapItemStorage data;

        public MapItemTextStyle ItemStyle { get; set; }
        public int ItemImageIndex { get; set; }

        public MapItemStorage Data
        {
            get { return data; }
            set
            {
                if (data != null)
                {
                    data.Layer = null;
                }
                data = value;
                if (data != null)
                {
                    data.Layer = this;
                }
                Changed();
            }
        }
    }

    public class MapItemStorage
    {
        private VectorItemsLayer layer;

        public MapItemStorage()
        {
            Items = new MapItemCollection(this);
        }

        public MapItemCollection Items { get; }

        public IEnumerable<MapItem> SourceItems
        {
            get { return Items; }
        }

        internal VectorItemsLayer Layer
        {
            get { return layer; }
            set
            {
                layer = value;
                foreach (MapItem item in Items)
                {
                    item.Layer = value;
                }
            }
        }
    }

    public class MapItemCollection : Collection<MapItem>
    {
        private readonly MapItemStorage storage;

        internal MapItemCollection(MapItemStorage storage)
        {
            this.storage = storage;
        }

        public void AddRange(IEnumerable<MapItem> items)
        {
            foreach (MapItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, MapItem item)
        {
            item.Layer = storage.Layer;
            base.InsertItem(index, item);
            storage.Layer?.Changed();
        }
    }

    public abstract class MapItem
    {
        public VectorItemsLayer Layer { get; internal set; }
        public GeoPoint Location { get; set; }
        public object Tag { get; set; }
        public List<MapItemAttribute> Attributes { get; } = new List<MapItemAttribute>();
    }

    public class MapDot : MapItem
    {
        public int Size { get; set; }
        public Color Stroke { get; set; }
        public Color Fill { get; set; }
    }

    public class MapCallout : MapItem
    {
        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; Layer?.Changed(); }
        }

        /// <summary>
        /// Only stored, so no tooltip appears on hover here, unlike DevExpress, which fills the
        /// pattern from the item's attributes.
        /// </summary>
        public string ToolTipPattern { get; set; }
    }

    public class MapItemAttribute
    {
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }

    public class MapItemTextStyle
    {
        public Color TextColor { get; set; } = Color.Black;
    }

    public class OpenStreetMapDataProvider
    {
        private readonly HashSet<string> requested = new HashSet<string>();

        public event MapWebRequestEventHandler WebRequest;

        internal void RequestTile(int zoom, int x, int y)
        {
            if (requested.Add(zoom + "/" + x + "/" + y))
            {
                WebRequest?.Invoke(this, new MapWebRequestEventArgs());
            }
        }
    }

    public class MapWebRequestEventArgs : EventArgs
    {
        /// <summary>
        /// Referer and UserAgent are never read, since no request is sent; in DevExpress a handler
        /// sets them as headers of the tile request.
        /// </summary>
        public string Referer { get; set; }
        public string UserAgent { get; set; }
    }

    public class MapItemClickEventArgs : EventArgs
    {
        public MapItemClickEventArgs(MapItem item, MouseEventArgs mouseArgs)
        {
            Item = item;
            MouseArgs = mouseArgs;
        }

        public MapItem Item { get; }
        public MouseEventArgs MouseArgs { get; }
    }

    /// <summary>
    /// Empty, so it binds no data source to map items, unlike the DevExpress adapter, which creates
    /// items from a list.
    /// </summary>
    public class ListSourceDataAdapter
    {
    }

    public class FormDisplayMode
    {
    }
}

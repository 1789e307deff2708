using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraMap;

namespace About
{
    public class TooltipTemplate
    {
        public string HeaderText { get; set; }
        public string BodyText { get; set; }
        public string FooterText { get; set; }
    }

    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void InitializeView()
        {
            osmProvider = new OpenStreetMapDataProvider();
            // Attached before the layer is added, so the handler is in place before the provider
            // can raise any tile request.
            osmProvider.WebRequest += SetWebRequestHeaders;
            basemapLayer = new ImageLayer { DataProvider = osmProvider };
            itemsLayer = new VectorItemsLayer { ItemStyle = new MapItemTextStyle() };
            mapControl.Layers.Add(basemapLayer);
            mapControl.Layers.Add(itemsLayer);

            iconImages = new ImageCollection();
            iconImages.AddImage(coreBitmap);
            mapControl.ImageList = iconImages;
            // Index 0 is coreBitmap, the only image in the collection.
            itemsLayer.ItemImageIndex = 0;

            helpLink = new LinkLabel { Text = "Map data source", Dock = DockStyle.Bottom };
            helpLink.LinkClicked += OnSourceLinkClicked;
        }

        private void RefreshMap()
        {
            PlotLocation();
        }

        // One callout at the latitude (BodyText) and longitude (FooterText), labelled with the header.
        private MapItem[] BuildTemplateItems(ref TooltipTemplate template)
        {
            MapCallout callout = new MapCallout();
            callout.Location = new GeoPoint(System.Convert.ToDouble(template.BodyText), System.Convert.ToDouble(template.FooterText));
            callout.Text = template.HeaderText;
            return new MapItem[] { callout };
        }
    }
}

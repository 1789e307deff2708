// Stand-in for the DevExpress PDF viewer (DevExpress.XtraPdfViewer and its ribbon items), which is not served.
// A plain renderer: PdfViewer reads a PDF file with PdfPig (page count and page sizes), renders no page content and
// paints the file name, "Page N of M", the zoom and an empty outline of the current page at that zoom. The bar
// items, ribbon pages and groups carry only what PdfViewerForm sets; PdfBarController runs each item's command on
// the viewer when the item is clicked (open, page and zoom commands work; save, print, find, form data and comments
// do nothing).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using UglyToad.PdfPig;

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : Control
    {
        private readonly List<SizeF> pageSizes = new List<SizeF>();
        private int currentPageNumber;
        private float zoomFactor = 100;

        public PdfViewer()
        {
            BackColor = Color.Gray;
            ForeColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
            UpdateView();
        }

        /// <summary>
        /// Only stored: this viewer shows no context menu, whereas a DevExpress control uses its
        /// MenuManager to show its menus.
        /// </summary>
        public object MenuManager { get; set; }
        /// <summary>
        /// Set only by LoadDocument here; in DevExpress this property can also be assigned, which
        /// loads that file.
        /// </summary>
        public string DocumentFilePath { get; private set; }

        public int PageCount
        {
            get { return pageSizes.Count; }
        }

        // 1 to PageCount while a document is open, 0 otherwise.
        public int CurrentPageNumber
        {
            get { return currentPageNumber; }
            set { currentPageNumber = Math.Max(Math.Min(value, PageCount), Math.Min(1, PageCount)); UpdateView(); }
        }

        // In percent, 10 to 500.
        public float ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = Math.Max(10, Math.Min(500, value)); UpdateView(); }
        }

        public void LoadDocument(string path)
        {
            List<SizeF> sizes = new List<SizeF>();
            using (PdfDocument document = PdfDocument.Open(path))
            {
                for (int i = 1; i <= document.NumberOfPages; i++)
                {
                    UglyToad.PdfPig.Content.Page page = document.GetPage(i);
                    sizes.Add(new SizeF((float)page.Width, (float)page.Height));
                }
            }
            pageSizes.Clear();
            pageSizes.AddRange(sizes);
            DocumentFilePath = path;
            CurrentPageNumber = 1;
        }

        // The zoom at which the current page fits the width (or, with wholePage, the whole page) of the viewer.
        internal float FitZoom(bool wholePage)
        {
            if (currentPageNumber == 0)
            {
                return zoomFactor;
            }
            SizeF size = PageSizeInPixels(100);
            float zoom = (ClientSize.Width - 20) / size.Width * 100;
            return wholePage ? Math.Min(zoom, (ClientSize.Height - TextHeight() - 20) / size.Height * 100) : zoom;
        }

        private SizeF PageSizeInPixels(float zoom)
        {
            SizeF points = pageSizes[currentPageNumber - 1];
            return new SizeF(points.Width / 72 * 96 * zoom / 100, points.Height / 72 * 96 * zoom / 100);
        }

        private int TextHeight()
        {
            return Font.Height * 3 + 10;
        }

        private void UpdateView()
        {
            Text = DocumentFilePath == null
                ? "No document: use Open to choose a PDF file."
                : Path.GetFileName(DocumentFilePath) + "\nPage " + currentPageNumber + " of " + PageCount + "\nZoom " + Math.Round(zoomFactor) + "%";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(Text, Font, brush, 5, 5);
            }
            if (currentPageNumber > 0)
            {
                SizeF size = PageSizeInPixels(zoomFactor);
                RectangleF page = new RectangleF(Math.Max(10, (ClientSize.Width - size.Width) / 2), TextHeight(), size.Width, size.Height);
                e.Graphics.FillRectangle(Brushes.White, page);
                e.Graphics.DrawRectangle(Pens.Black, page.X, page.Y, page.Width, page.Height);
            }
        }
    }
}

namespace DevExpress.XtraPdfViewer.Bars
{
    // What the controller runs on its viewer when an item is clicked.
    public interface IPdfCommandItem
    {
        void Run(PdfViewer viewer);
    }

    public class PdfCommandBarItem : BarButtonItem, IPdfCommandItem
    {
        protected PdfCommandBarItem(string caption)
        {
            Caption = caption;
        }

        public virtual void Run(PdfViewer viewer)
        {
        }
    }

    public class PdfZoomCheckItem : PdfCommandBarItem
    {
        internal static readonly float[] Steps = { 10, 25, 50, 75, 100, 125, 150, 200, 400, 500 };
        private readonly float zoom;

        protected PdfZoomCheckItem(float zoom) : base(zoom + "%")
        {
            this.zoom = zoom;
        }

        public override void Run(PdfViewer viewer)
        {
            viewer.ZoomFactor = zoom;
        }
    }

    public class PdfFileOpenBarItem : PdfCommandBarItem
    {
        public PdfFileOpenBarItem() : base("Open") { }

        public override void Run(PdfViewer viewer)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PDF files (*.pdf)|*.pdf" })
            {
                if (dialog.ShowDialog(viewer) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    viewer.LoadDocument(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(viewer, "Cannot open " + dialog.FileName + ": " + ex.Message, "Open");
                }
            }
        }
    }

    public class PdfPreviousPageBarItem : PdfCommandBarItem
    {
        public PdfPreviousPageBarItem() : base("Previous") { }
        public override void Run(PdfViewer viewer) { viewer.CurrentPageNumber--; }
    }

    public class PdfNextPageBarItem : PdfCommandBarItem
    {
        public PdfNextPageBarItem() : base("Next") { }
        public override void Run(PdfViewer viewer) { viewer.CurrentPageNumber++; }
    }

    public class PdfZoomOutBarItem : PdfCommandBarItem
    {
        public PdfZoomOutBarItem() : base("Zoom Out") { }
        public override void Run(PdfViewer viewer) { viewer.ZoomFactor = PdfZoomCheckItem.Steps.Where(z => z < viewer.ZoomFactor).DefaultIfEmpty(10).Last(); }
    }

    public class PdfZoomInBarItem : PdfCommandBarItem
    {
        public PdfZoomInBarItem() : base("Zoom In") { }
        public override void Run(PdfViewer viewer) { viewer.ZoomFactor = PdfZoomCheckItem.Steps.Where(z => z > viewer.ZoomFactor).DefaultIfEmpty(500).First(); }
    }

    public class PdfSetActualSizeZoomModeCheckItem : PdfCommandBarItem
    {
        public PdfSetActualSizeZoomModeCheckItem() : base("Actual Size") { }
        public override void Run(PdfViewer viewer) { viewer.ZoomFactor = 100; }
    }

    public class PdfSetPageLevelZoomModeCheckItem : PdfCommandBarItem
    {
        public PdfSetPageLevelZoomModeCheckItem() : base("Fit Page") { }
        public override void Run(PdfViewer viewer) { viewer.ZoomFactor = viewer.FitZoom(true); }
    }

    public class PdfSetFitWidthZoomModeCheckItem : PdfCommandBarItem
    {
        public PdfSetFitWidthZoomModeCheckItem() : base("Fit Width") { }
        public override void Run(PdfViewer viewer) { viewer.ZoomFactor = viewer.FitZoom(false); }
    }

    // With no rendered content, the visible content is the whole page width.
    public class PdfSetFitVisibleZoomModeCheckItem : PdfCommandBarItem
    {
        public PdfSetFitVisibleZoomModeCheckItem() : base("Fit Visible") { }
        public override void Run(PdfViewer viewer) { viewer.ZoomFactor = viewer.FitZoom(false); }
    }

    public class PdfFileSaveAsBarItem : PdfCommandBarItem { public PdfFileSaveAsBarItem() : base("Save As") { } }
    public class PdfFilePrintBarItem : PdfCommandBarItem { public PdfFilePrintBarItem() : base("Print") { } }
    public class PdfFindTextBarItem : PdfCommandBarItem { public PdfFindTextBarItem() : base("Find") { } }
    public class PdfExportFormDataBarItem : PdfCommandBarItem { public PdfExportFormDataBarItem() : base("Export") { } }
    public class PdfImportFormDataBarItem : PdfCommandBarItem { public PdfImportFormDataBarItem() : base("Import") { } }
    public class PdfTextHighlightBarItem : PdfCommandBarItem { public PdfTextHighlightBarItem() : base("Highlight") { } }
    public class PdfTextStrikethroughBarItem : PdfCommandBarItem { public PdfTextStrikethroughBarItem() : base("Strikethrough") { } }
    public class PdfTextUnderlineBarItem : PdfCommandBarItem { public PdfTextUnderlineBarItem() : base("Underline") { } }
    public class PdfZoom10CheckItem : PdfZoomCheckItem { public PdfZoom10CheckItem() : base(10) { } }
    public class PdfZoom25CheckItem : PdfZoomCheckItem { public PdfZoom25CheckItem() : base(25) { } }
    public class PdfZoom50CheckItem : PdfZoomCheckItem { public PdfZoom50CheckItem() : base(50) { } }
    public class PdfZoom75CheckItem : PdfZoomCheckItem { public PdfZoom75CheckItem() : base(75) { } }
    public class PdfZoom100CheckItem : PdfZoomCheckItem { public PdfZoom100CheckItem() : base(100) { } }
    public class PdfZoom125CheckItem : PdfZoomCheckItem { public PdfZoom125CheckItem() : base(125) { } }
    public class PdfZoom150CheckItem : PdfZoomCheckItem { public PdfZoom150CheckItem() : base(150) { } }
    public class PdfZoom200CheckItem : PdfZoomCheckItem { public PdfZoom200CheckItem() : base(200) { } }
    public class PdfZoom400CheckItem : PdfZoomCheckItem { public PdfZoom400CheckItem() : base(400) { } }
    public class PdfZoom500CheckItem : PdfZoomCheckItem { public PdfZoom500CheckItem() : base(500) { } }

    // Its button opens the menu of zoom items; it has no command of its own.
    public class PdfExactZoomListBarSubItem : BarSubItem
    {
        public PdfExactZoomListBarSubItem() { Caption = "Zoom"; }
    }

    // Goes to the page number in EditValue; the controller writes the current page back after each command.
    public class PdfSetPageNumberBarItem : BarEditItem, IPdfCommandItem
    {
        public PdfSetPageNumberBarItem() { Caption = "Page"; }
        public void Run(PdfViewer viewer) { viewer.CurrentPageNumber = Convert.ToInt32(EditValue); }
    }

    public class PdfRibbonPage : RibbonPage { public PdfRibbonPage() { Text = "PDF Viewer"; } }
    public class PdfFormDataRibbonPage : RibbonPage { public PdfFormDataRibbonPage() { Text = "Form Data"; } }
    public class PdfCommentRibbonPage : RibbonPage { public PdfCommentRibbonPage() { Text = "Comment"; } }
    public class PdfFileRibbonPageGroup : RibbonPageGroup { public PdfFileRibbonPageGroup() { Text = "File"; } }
    public class PdfFindRibbonPageGroup : RibbonPageGroup { public PdfFindRibbonPageGroup() { Text = "Find"; } }
    public class PdfNavigationRibbonPageGroup : RibbonPageGroup { public PdfNavigationRibbonPageGroup() { Text = "Navigation"; } }
    public class PdfZoomRibbonPageGroup : RibbonPageGroup { public PdfZoomRibbonPageGroup() { Text = "Zoom"; } }
    public class PdfFormDataBarPageGroup : RibbonPageGroup { public PdfFormDataBarPageGroup() { Text = "Form Data"; } }
    public class PdfTextCommentPageGroup : RibbonPageGroup { public PdfTextCommentPageGroup() { Text = "Text"; } }

    public class PdfBarController : Component, ISupportInitialize
    {
        public PdfBarController(IContainer container)
        {
            container.Add(this);
        }

        public List<BarItem> BarItems { get; } = new List<BarItem>();
        public PdfViewer Control { get; set; }

        public void BeginInit()
        {
        }

        // The designer code has added every item by now: hook their clicks to their commands.
        public void EndInit()
        {
            foreach (BarItem item in BarItems)
            {
                item.ItemClick += RunCommand;
            }
        }

        private void RunCommand(object sender, ItemClickEventArgs e)
        {
            IPdfCommandItem command = e.Item as IPdfCommandItem;
            if (command == null || Control == null)
            {
                return;
            }
            command.Run(Control);
            foreach (PdfSetPageNumberBarItem pageNumber in BarItems.OfType<PdfSetPageNumberBarItem>())
            {
                pageNumber.EditValue = Control.CurrentPageNumber;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties
    {
        /// <summary>
        /// Only stored: nothing in this stub applies the mask to input, unlike a DevExpress editor,
        /// which limits what can be typed to the mask.
        /// </summary>
        public string EditMask { get; set; }
    }

    public class RepositoryItemPageNumberEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }
}

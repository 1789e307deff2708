// Stand-in for DevExpress XtraReports / XtraPrinting (the report engine, a renderer; not served here).
// A report is a class whose XRLabel and XRPictureBox fields are its content. CreateDocument takes a
// snapshot of them as one page: each label as "field name: text", each picture that has an image, and
// one text line per row when the DataSource is a DataTable. ModifyDocument lets a callback append other
// reports' pages. ReportPrintTool shows the pages in a plain non-modal window that lists each page's
// texts and pictures. Nothing is printed or exported.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports;

namespace DevExpress.XtraPrinting
{
    public class Page
    {
        public string Title;
        public List<string> Texts = new List<string>();
        public List<Image> Images = new List<Image>();
    }
}

namespace DevExpress.XtraReports
{
    public interface IDocumentModifier
    {
        void AddPages(IEnumerable<Page> pages);
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRLabel
    {
        public string Text { get; set; }
    }

    public class XRPictureBox
    {
        public Image Image { get; set; }
    }

    public class XtraReport : IDocumentModifier
    {
        public object DataSource { get; set; }

        public List<Page> Pages { get; } = new List<Page>();

        public void CreateDocument()
        {
            Page page = new Page { Title = GetType().Name };
            // Base classes first, so shared header members come before a report's own.
            List<Type> types = new List<Type>();
            for (Type type = GetType(); type != typeof(XtraReport); type = type.BaseType)
            {
                types.Insert(0, type);
            }
            foreach (Type type in types)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    if (value is XRLabel label)
                    {
                        page.Texts.Add(field.Name + ": " + label.Text);
                    }
                    else if (value is XRPictureBox picture && picture.Image != null)
                    {
                        page.Images.Add(picture.Image);
                    }
                }
            }
            if (DataSource is DataTable table)
            {
                foreach (DataRow row in table.Rows)
                {
                    page.Texts.Add(string.Join(" | ", row.ItemArray));
                }
            }
            Pages.Clear();
            Pages.Add(page);
        }

        public void ModifyDocument(Action<IDocumentModifier> callback)
        {
            callback(this);
        }

        void IDocumentModifier.AddPages(IEnumerable<Page> pages)
        {
            Pages.AddRange(pages);
        }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report, bool createDocument)
        {
            this.report = report;
            if (createDocument)
            {
                report.CreateDocument();
            }
        }

        public PrintPreviewForm PreviewForm { get; } = new PrintPreviewForm();

        public void ShowRibbonPreview()
        {
            PreviewForm.PrintControl.ShowPages(report.Pages);
            PreviewForm.Show();
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewForm : Form
    {
        public PrintPreviewForm()
        {
            Text = "Print preview";
            Size = new Size(900, 600);
            Controls.Add(PrintControl);
        }

        public PrintControl PrintControl { get; } = new PrintControl();
    }

    public class PrintControl : FlowLayoutPanel
    {
        private int columns = 1;
        private int rows = 1;

        public PrintControl()
        {
            Dock = DockStyle.Fill;
            AutoScroll = true;
            BackColor = Color.Gray;
        }

        public void SetPageView(int columns, int rows)
        {
            this.columns = columns;
            this.rows = rows;
            SizePages();
        }

        internal void ShowPages(List<Page> pages)
        {
            Controls.Clear();
            for (int i = 0; i < pages.Count; i++)
            {
                FlowLayoutPanel view = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = Color.White };
                view.Controls.Add(new Label { Text = "Page " + (i + 1) + " - " + pages[i].Title, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (string text in pages[i].Texts)
                {
                    view.Controls.Add(new Label { Text = text, AutoSize = true });
                }
                foreach (Image image in pages[i].Images)
                {
                    view.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(160, 120) });
                }
                Controls.Add(view);
            }
            SizePages();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SizePages();
        }

        // Each page takes an equal share of the view, `columns` across and `rows` down, leaving room
        // for the scroll bar and the page margins; further pages follow below.
        private void SizePages()
        {
            int width = (ClientSize.Width - SystemInformation.VerticalScrollBarWidth) / columns - 8;
            int height = (ClientSize.Height - SystemInformation.HorizontalScrollBarHeight) / rows - 8;
            Size size = new Size(Math.Max(100, width), Math.Max(100, height));
            foreach (Control view in Controls)
            {
                view.Size = size;
            }
        }
    }
}

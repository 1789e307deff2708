/*
 * Builds a three-page A4 PDF in the temp folder with PdfPig and opens the main window's PDF viewer
 * from its toolbar. The file is loaded through the viewer's Open ribbon item, with ChooseFile
 * answering the file dialog. The test then checks the page count and caption text, and that the
 * last ribbon item closes the viewer window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using About;
using DevExpress.XtraBars;
using DevExpress.XtraPdfViewer;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using static RoadCoreWiz.Tests.Ui;

namespace RoadCoreWiz.Tests
{
    public class PdfViewerTests
    {
        [Fact]
        public void ViewerWindowOpensAFileAndShowsItsPageCount()
        {
            string path = Path.Combine(Path.GetTempPath(), "three-pages.pdf");
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            // Each page carries one line of Helvetica text, so the built file has three distinct
            // pages.
            for (int i = 1; i <= 3; i++)
            {
                builder.AddPage(PageSize.A4).AddText("Core report page " + i, 12, new PdfPoint(50, 700), font);
            }
            File.WriteAllBytes(path, builder.Build());
            using (var form = NewMainForm())
            {
                Get<BarButtonItem>(form, "pdfViewerButton").PerformClick();
                var viewerForm = Application.OpenForms.OfType<PdfViewerForm>().Single();
                // Open is found by its caption, and the file dialog it raises is answered with the
                // temp path.
                Answer(() => viewerForm.Ribbon.Items.First(i => i.Caption == "Open").PerformClick(), ChooseFile(path));
                var viewer = viewerForm.Controls.OfType<PdfViewer>().Single();
                Assert.Equal(3, viewer.PageCount);
                Assert.Contains("three-pages.pdf", viewer.Text);
                Assert.Contains("Page 1 of 3", viewer.Text);
                // The last ribbon item is the one that closes the viewer, leaving no PdfViewerForm
                // open.
                viewerForm.Ribbon.Items.Last().PerformClick();
                Assert.Empty(Application.OpenForms.OfType<PdfViewerForm>());
            }
        }
    }
}

/*
 * Checks what printing from MainForm produces. Each test builds a form with NewMainForm, sets up
 * its state, fills the editors and clicks print through Print, then reads the pages of
 * detailedCertificateReport and the open windows. With the XtraReports stub, a page's title is the
 * class name of the report that made it, so the titles show which reports were merged and in what
 * order. Every test closes other windows in finally, because one test asserts that no preview form
 * is open.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using About;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using Xunit;
using static RoadCoreWiz.Tests.Ui;

namespace RoadCoreWiz.Tests
{
    public class CertificateTests
    {
        /// <summary>
        /// The eight combo editors that Print fills; passing one of them as emptyCombo leaves that
        /// editor untouched, which is how the last test gets its failing case.
        /// </summary>
        private static readonly string[] Combos = { "formatCombo", "typeCombo", "unitCombo", "categoryCombo", "languageCombo", "sortCombo", "logLevelCombo", "themeCombo" };

        // Fills the editors by hand, as a user does when no record is loaded, then prints.
        private static System.Collections.Generic.List<string> Print(MainForm form, string emptyCombo = null)
        {
            Get<ComboBoxEdit>(form, "filterComboBox").SelectedIndex = 0;
            foreach (string combo in Combos.Where(c => c != emptyCombo))
            {
                // Each combo gets its own name plus " value", for example "unitCombo value", so
                // none is left empty.
                Get<ComboBoxEdit>(form, combo).Text = combo + " value";
            }
            Get<TextEdit>(form, "countryEdit").Text = "Wales";
            Get<TextEdit>(form, "aliasEdit").Text = "County Council";
            // Tests treat an empty list from Answer as a print that ran without showing any
            // message.
            return Answer(() => Get<BarButtonItem>(form, "printButton").PerformClick());
        }

        private static string[] PageTitles(MainForm form)
        {
            return Get<XtraReport>(form, "detailedCertificateReport").Pages.Select(p => p.Title).ToArray();
        }

        [Fact]
        public void DetailsSavedInTheDetailsFormAppearInThePreviewedCertificate()
        {
            using (var form = NewMainForm())
            {
                var segments = new DataTable();
                segments.Columns.Add("Start");
                segments.Columns.Add("End");
                segments.Rows.Add("0", "120");
                // With the DataTable stub, this row is joined with " | ", which is where the "0 |
                // 120" checked below comes from.
                Set(form, "pagesTable", segments);
                // Clicking process opens a DetailsForm, and the callback fills in the address and
                // staff name and saves before Answer returns.
                Answer(() => Get<BarButtonItem>(form, "processBarItem").PerformClick(), dialog =>
                {
                    var details = (DetailsForm)dialog;
                    details.companyAddressBox.Text = "1 High Street";
                    details.staffNameBox.Text = "A. Tester";
                    details.saveButton.PerformClick();
                });
                try
                {
                    Assert.Empty(Print(form));
                    Assert.Equal(new[] { "DetailedCertificateReport", "DetailReport", "BaseCertificateReport" }, PageTitles(form));
                    var pages = Get<XtraReport>(form, "detailedCertificateReport").Pages;
                    // The address appears on all three pages, so each merged report reads it
                    // through a field of that name, either its own or an inherited one.
                    Assert.All(pages, page => Assert.Contains("xrLabelReportHeaderCompanyAddress: 1 High Street", page.Texts));
                    Assert.Contains("xrLabelReportHeaderClientName: County Council", pages[0].Texts);
                    Assert.Contains("xrLabelBodyStaffName: A. Tester", pages[2].Texts);
                    Assert.Contains("0 | 120", pages[2].Texts);
                    var preview = Application.OpenForms.OfType<PrintPreviewForm>().Single();
                    // ShowPages adds one panel per page, so three pages give three controls.
                    Assert.Equal(3, preview.PrintControl.Controls.Count);
                }
                finally
                {
                    // This is the only test that saves through the details form, and the only one
                    // that resets the settings afterwards.
                    RoadCoreWiz.Properties.Settings.Default.Reset();
                    CloseOtherWindows();
                }
            }
        }

        [Fact]
        public void ArchiveCopyWritesTheMapImageAndAddsItsPages()
        {
            // A GUID in "N" format gives 32 hex digits, so each run writes to a folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N"));
            using (var form = NewMainForm())
            {
                Get<CheckEdit>(form, "archiveCopyCheck").Checked = true;
                Get<TextEdit>(form, "folderPathEdit").Text = folder;
                try
                {
                    Assert.Empty(Print(form));
                    string exportPath = Get<string>(form, "exportPath");
                    Assert.StartsWith(folder, exportPath);
                    Assert.True(File.Exists(exportPath));
                    Assert.Equal(new[] { "DetailedCertificateReport", "DetailReport", "BaseCertificateReport", "ArchiveCopyReport" }, PageTitles(form));
                    // The archive copy is the fourth page and carries exactly one picture.
                    Assert.Single(Get<XtraReport>(form, "detailedCertificateReport").Pages[3].Images);
                }
                finally
                {
                    CloseOtherWindows();
                }
            }
        }

        [Fact]
        public void MoreThanFivePictureOpensPrintTheChartReport()
        {
            using (var form = NewMainForm())
            {
                // Six is one more than the five named in the test, and with it ChartReport takes
                // the second place that DetailReport has otherwise.
                Set(form, "openCount", 6);
                try
                {
                    Assert.Empty(Print(form));
                    Assert.Equal(new[] { "DetailedCertificateReport", "ChartReport", "BaseCertificateReport" }, PageTitles(form));
                }
                finally
                {
                    CloseOtherWindows();
                }
            }
        }

        [Fact]
        public void AnEmptyComboShowsTheErrorInsteadOfAPreview()
        {
            using (var form = NewMainForm())
            {
                try
                {
                    var seen = Print(form, emptyCombo: "unitCombo");
                    // The failure surfaces as this single message, and no preview or splash screen
                    // is left open.
                    Assert.Equal("Object reference not set to an instance of an object", Assert.Single(seen));
                    Assert.Empty(Application.OpenForms.OfType<PrintPreviewForm>());
                    Assert.Empty(Application.OpenForms.OfType<WaitSplashScreen>());
                    // The report member stays null, so the failure happens before the report is
                    // assigned.
                    Assert.Null(Get<XtraReport>(form, "detailedCertificateReport"));
                }
                finally
                {
                    CloseOtherWindows();
                }
            }
        }
    }
}

/*
 * Builds a set of certificate reports from the form's editors and saved settings, merges their
 * pages into one document and opens it in a ribbon print preview. The base certificate is
 * generated first, then an optional archive copy carrying a freshly exported map image, then
 * either a chart report or a detail report depending on openCount, and last the detailed
 * certificate. The chart or detail report gets the base certificate pages through ModifyDocument,
 * and the detailed certificate then gets the chart or detail pages and, when enabled, the archive
 * pages. The reports and the export path are kept in fields of the form, so the page-adding
 * callbacks can reach them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraReports.UI;
using Properties = RoadCoreWiz.Properties;

namespace About
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// These attributes make the debugger step over this handler, so a breakpoint inside it may
        /// not be hit when stepping.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void PrintCertificateItemClick(object sender, ItemClickEventArgs e)
        {
            // Any step below can throw, such as a logo path that cannot be loaded, a combo with no
            // selection or a failed map export. Every such failure goes to the single catch, and
            // no preview opens.
            try
            {
                // Report building can be slow, so the wait form covers it. It is closed after
                // every report has been created and before pages are merged and the preview opens,
                // or when a step fails.
                splashManager.ShowWaitForm();

                //Create the main certificate report
                baseCertificateReport = new BaseCertificateReport(pagesTable);
                // Each optional setting is applied only when it is not empty. Otherwise the report
                // control keeps whatever it was designed with. The same header block of logo,
                // accreditation logo and address is repeated for every report built in this
                // handler.
                if (Properties.Settings.Default.CompanyLogo != "")
                {
                    // The logo is loaded from the file path stored in settings. A path that cannot
                    // be opened as an image throws, and the error is shown by the catch below.
                    baseCertificateReport.xrPictureBoxReportHeaderCompanyLogo.Image = new Bitmap(Properties.Settings.Default.CompanyLogo);
                }

                if (Properties.Settings.Default.UKASLogo != "")
                {
                    baseCertificateReport.xrPictureBoxReportHeaderUKAS.Image = new Bitmap(Properties.Settings.Default.UKASLogo);
                }

                if (Properties.Settings.Default.CompanyAddress != "")
                {
                    baseCertificateReport.xrLabelReportHeaderCompanyAddress.Text = Properties.Settings.Default.CompanyAddress;
                }
                if (Properties.Settings.Default.staffSignature != "")
                {
                    baseCertificateReport.xrPictureBoxReportBodyStaffSignature.Image = new Bitmap(Properties.Settings.Default.staffSignature);
                }

                if (Properties.Settings.Default.staffName != "")
                {
                    baseCertificateReport.xrLabelBodyStaffName.Text = Properties.Settings.Default.staffName;
                }

                if (Properties.Settings.Default.staffPosition != "")
                {
                    baseCertificateReport.xrLabelBodyStaffPosition.Text = Properties.Settings.Default.staffPosition;
                }

                // Client name and client address come from the alias and notes editors. These two
                // fields fill the header of every report built here.
                if (aliasEdit.Text != "")
                {
                    baseCertificateReport.xrLabelReportHeaderClientName.Text = aliasEdit.Text;
                }

                if (notesMemo.Text != "")
                {
                    baseCertificateReport.xrLabelReportHeaderClientAddress.Text = notesMemo.Text;
                }

                //Next few lines assigns and formats the data throughout the report
                baseCertificateReport.xrLabelBodyCheckCompleted.Text = DateTime.Now.ToString(StringTable.ReadString(3809));

                baseCertificateReport.xrLabelPath.Text = pathEdit.Text;

                // SelectedItem is null when the combo has no selection, so the ToString call
                // throws and the whole print is abandoned through the catch. Every
                // SelectedItem.ToString call in this handler has the same precondition.
                baseCertificateReport.xrLabelFilter.Text = filterComboBox.SelectedItem.ToString();

                baseCertificateReport.xrLabelSearch.Text = searchEdit.Text;

                baseCertificateReport.xrLabelEmail.Text = emailEdit.Text;

                baseCertificateReport.xrLabelFormat.Text = formatCombo.SelectedItem.ToString();

                baseCertificateReport.xrLabelZip.Text = zipEdit.Text;

                baseCertificateReport.xrLabelStartDate.Text = startDateEdit.Text;

                baseCertificateReport.xrLabelType.Text = typeCombo.SelectedItem.ToString();

                baseCertificateReport.xrLabelCode.Text = codeEdit.Text;

                baseCertificateReport.xrLabelComment.Text = commentEdit.Text;

                baseCertificateReport.xrLabelUnit.Text = unitCombo.SelectedItem.ToString();

                baseCertificateReport.xrLabelCountry.Text = countryEdit.Text;

                baseCertificateReport.xrLabelCategory.Text = categoryCombo.SelectedItem.ToString();

                // The grid-reference label joins the easting and the northing with a separator
                // from the string table. With easting "A", separator S and northing "10", the label
                // reads "A" + S + "10".
                baseCertificateReport.xrLabelEastingNorthing.Text = eastingEdit.Text + StringTable.ReadString(3832) + northingEdit.Text;

                // The editor's Text being non-empty is used as the test for whether the footer
                // picture is set. The editor's Image object is assigned to the report control
                // rather than loaded from a file.
                if (footerPicture.Text != "")
                {
                    baseCertificateReport.xrPictureBoxFooter.Image = footerPicture.Image;
                }

                // The base document is generated here, before the chart or detail report runs
                // AddBaseCertificatePages on its own document further down.
                baseCertificateReport.CreateDocument();

                //Create the archive copy with the exported map image
                if (archiveCopyCheck.Checked)
                {
                    // The archive copy is built only when the archive-copy check is on. Its
                    // pages appended to the main document later are guarded by the same check.
                    archiveCopyReport = new ArchiveCopyReport();
                    if (Properties.Settings.Default.CompanyLogo != "")
                    {
                        archiveCopyReport.xrPictureBoxReportHeaderCompanyLogo.Image = new Bitmap(Properties.Settings.Default.CompanyLogo);
                    }

                    if (Properties.Settings.Default.UKASLogo != "")
                    {
                        archiveCopyReport.xrPictureBoxReportHeaderUKAS.Image = new Bitmap(Properties.Settings.Default.UKASLogo);
                    }

                    if (Properties.Settings.Default.CompanyAddress != "")
                    {
                        archiveCopyReport.xrLabelReportHeaderCompanyAddress.Text = Properties.Settings.Default.CompanyAddress;
                    }

                    if (aliasEdit.Text != "")
                    {
                        archiveCopyReport.xrLabelReportHeaderClientName.Text = aliasEdit.Text;
                    }

                    if (notesMemo.Text != "")
                    {
                        archiveCopyReport.xrLabelReportHeaderClientAddress.Text = notesMemo.Text;
                    }

                    archiveCopyReport.xrLabelCountry.Text = countryEdit.Text;
                    archiveCopyReport.xrLabelPath.Text = pathEdit.Text;

                    if (archiveCopyCheck.Checked)
                    {
                        // When the folder path still equals a string-table value, the map image is
                        // saved under the user's application data folder. Otherwise it goes into
                        // the folder typed by the user.
                        if (folderPathEdit.Text == StringTable.ReadString(3837))
                        {
                            // Both branches build the same file name: a string-table prefix, then
                            // the current time in a string-table format, then a string-table
                            // suffix. For prefix P, time text T and suffix X, the name is "P" +
                            // "T" + "X". The time part gives each export its own name.
                            mapImageFileName = StringTable.ReadString(3860) + DateTime.Now.ToString(StringTable.ReadString(3877)) + StringTable.ReadString(3898);
                            // mapImageFileName and exportPath are form fields, overwritten on each
                            // print, so they always refer to the latest export.
                            exportPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), mapImageFileName);
                            ExportMapToImage(mapControl, exportPath);
                        }
                        else
                        {
                            mapImageFileName = StringTable.ReadString(3860) + DateTime.Now.ToString(StringTable.ReadString(3877)) + StringTable.ReadString(3898);
                            // Here the folder and file name are joined by plain concatenation with
                            // a string-table separator, not by Path.Combine.
                            exportPath = folderPathEdit.Text + StringTable.ReadString(3907) + mapImageFileName;
                            ExportMapToImage(mapControl, exportPath);
                        }
                        // This reads back the file ExportMapToImage has just written to
                        // exportPath. It is read through memory, so the file is not held open while
                        // the image lives.
                        archiveCopyReport.xrPictureBoxMap.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(exportPath)));
                        // The archive document is created only after the map picture is assigned,
                        // so the exported image appears in its pages.
                        archiveCopyReport.CreateDocument();
                    }
                }

                // The threshold picks one of two report variants. For example, an openCount of 6
                // builds the chart report, while 5 or less builds the detail report. The same test
                // is repeated after the detailed certificate is built, so the pages appended there
                // match the report created here.
                if (openCount > 5)
                {
                    chartReport = new ChartReport();
                    // The tag label exists only on the chart report; the detail report has no
                    // counterpart set.
                    chartReport.xrLabelTag.Text = tagEdit.Text;
                    if (Properties.Settings.Default.CompanyLogo != "")
                    {
                        chartReport.xrPictureBoxReportHeaderCompanyLogo.Image = new Bitmap(Properties.Settings.Default.CompanyLogo);
                    }

                    if (Properties.Settings.Default.UKASLogo != "")
                    {
                        chartReport.xrPictureBoxReportHeaderUKAS.Image = new Bitmap(Properties.Settings.Default.UKASLogo);
                    }

                    if (Properties.Settings.Default.CompanyAddress != "")
                    {
                        chartReport.xrLabelReportHeaderCompanyAddress.Text = Properties.Settings.Default.CompanyAddress;
                    }

                    if (aliasEdit.Text != "")
                    {
                        chartReport.xrLabelReportHeaderClientName.Text = aliasEdit.Text;
                    }

                    if (notesMemo.Text != "")
                    {
                        chartReport.xrLabelReportHeaderClientAddress.Text = notesMemo.Text;
                    }

                    chartReport.xrLabelCountry.Text = countryEdit.Text;
                    chartReport.xrLabelPath.Text = pathEdit.Text;

                    // Six picture slots are filled from six editors, each only when that editor's
                    // Text is not empty.
                    if (firstPicture.Text != "")
                    {
                        chartReport.xrPictureBox1.Image = firstPicture.Image;
                    }

                    if (bannerPicture.Text != "")
                    {
                        chartReport.xrPictureBox2.Image = bannerPicture.Image;
                    }

                    if (fifthPreview.Text != "")
                    {
                        chartReport.xrPictureBox3.Image = fifthPreview.Image;
                    }

                    if (firstPreview.Text != "")
                    {
                        chartReport.xrPictureBox4.Image = firstPreview.Image;
                    }

                    if (previewEdit6.Text != "")
                    {
                        chartReport.xrPictureBox5.Image = previewEdit6.Image;
                    }

                    if (previewEdit7.Text != "")
                    {
                        chartReport.xrPictureBox6.Image = previewEdit7.Image;
                    }

                    chartReport.CreateDocument();
                    // ModifyDocument works on an already generated document, so it follows
                    // CreateDocument. The callback is where the base certificate pages are added
                    // to this report.
                    chartReport.ModifyDocument(AddBaseCertificatePages);
                }
                else
                {
                    // The detail report receives the same header fields as the chart report, but
                    // only four picture slots are filled.
                    detailReport = new DetailReport();
                    if (Properties.Settings.Default.CompanyLogo != "")
                    {
                        detailReport.xrPictureBoxReportHeaderCompanyLogo.Image = new Bitmap(Properties.Settings.Default.CompanyLogo);
                    }

                    if (Properties.Settings.Default.UKASLogo != "")
                    {
                        detailReport.xrPictureBoxReportHeaderUKAS.Image = new Bitmap(Properties.Settings.Default.UKASLogo);
                    }

                    if (Properties.Settings.Default.CompanyAddress != "")
                    {
                        detailReport.xrLabelReportHeaderCompanyAddress.Text = Properties.Settings.Default.CompanyAddress;
                    }
                    if (aliasEdit.Text != "")
                    {
                        detailReport.xrLabelReportHeaderClientName.Text = aliasEdit.Text;
                    }

                    if (notesMemo.Text != "")
                    {
                        detailReport.xrLabelReportHeaderClientAddress.Text = notesMemo.Text;
                    }

                    detailReport.xrLabelCountry.Text = countryEdit.Text;
                    detailReport.xrLabelPath.Text = pathEdit.Text;

                    if (firstPicture.Text != "")
                    {
                        detailReport.xrPictureBox1.Image = firstPicture.Image;
                    }

                    if (bannerPicture.Text != "")
                    {
                        detailReport.xrPictureBox2.Image = bannerPicture.Image;
                    }

                    if (fifthPreview.Text != "")
                    {
                        detailReport.xrPictureBox3.Image = fifthPreview.Image;
                    }

                    if (firstPreview.Text != "")
                    {
                        detailReport.xrPictureBox4.Image = firstPreview.Image;
                    }

                    // The sixth preview also writes into picture slot 4 and sets the photo-4
                    // description from the string table. When both firstPreview and previewEdit6
                    // have text, this later assignment is the one that remains.
                    if (previewEdit6.Text != "")
                    {
                        detailReport.xrPictureBox4.Image = previewEdit6.Image;
                        detailReport.xrLabelPhoto4Description.Text = StringTable.ReadString(3910);
                    }

                    detailReport.CreateDocument();
                    detailReport.ModifyDocument(AddBaseCertificatePages);
                }

                //Create the detailed certificate report
                detailedCertificateReport = new DetailedCertificateReport();
                // The detailed certificate is the outer document: the other reports' pages are
                // appended to it, and it is the one handed to the print tool.
                if (Properties.Settings.Default.CompanyLogo != "")
                {
                    detailedCertificateReport.xrPictureBoxReportHeaderCompanyLogo.Image = new Bitmap(Properties.Settings.Default.CompanyLogo);
                }

                if (Properties.Settings.Default.UKASLogo != "")
                {
                    detailedCertificateReport.xrPictureBoxReportHeaderUKAS.Image = new Bitmap(Properties.Settings.Default.UKASLogo);
                }

                if (Properties.Settings.Default.CompanyAddress != "")
                {
                    detailedCertificateReport.xrLabelReportHeaderCompanyAddress.Text = Properties.Settings.Default.CompanyAddress;
                }

                if (aliasEdit.Text != "")
                {
                    detailedCertificateReport.xrLabelReportHeaderClientName.Text = aliasEdit.Text;
                }

                if (notesMemo.Text != "")
                {
                    detailedCertificateReport.xrLabelReportHeaderClientAddress.Text = notesMemo.Text;
                }

                detailedCertificateReport.xrLabelPath.Text = pathEdit.Text;
                detailedCertificateReport.xrLabelEmail.Text = emailEdit.Text;
                detailedCertificateReport.xrLabelZip.Text = zipEdit.Text;
                detailedCertificateReport.xrLabelCountry.Text = countryEdit.Text;
                detailedCertificateReport.xrLabelRegion.Text = regionEdit.Text;
                detailedCertificateReport.xrLabelWebsite.Text = websiteEdit.Text;
                detailedCertificateReport.xrLabelComment.Text = commentEdit.Text;
                detailedCertificateReport.xrLabelStartDate.Text = startDateEdit.Text;
                detailedCertificateReport.xrLabelFormat.Text = formatCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelUnit.Text = unitCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelType.Text = typeCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelCategory.Text = categoryCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelCode.Text = codeEdit.Text;
                detailedCertificateReport.xrLabelEastingNorthing.Text = eastingEdit.Text + StringTable.ReadString(3832) + northingEdit.Text;
                detailedCertificateReport.xrLabelSource.Text = sourceEdit.Text;
                detailedCertificateReport.xrLabelOwner.Text = ownerEdit.Text;
                detailedCertificateReport.xrLabelLanguage.Text = languageCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelSort.Text = sortCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelLogLevel.Text = logLevelCombo.SelectedItem.ToString();

                // With the optional switch on, the enabled label gets one string-table value and
                // the optional text is shown. With it off, the label gets a second value and the
                // optional label is left as designed.
                if (optionalEnableSwitch.IsOn)
                {
                    detailedCertificateReport.xrLabelOptionalEnabled.Text = StringTable.ReadString(3963);
                    detailedCertificateReport.xrLabelOptional.Text = optionalEdit.Text;
                }
                else
                {
                    detailedCertificateReport.xrLabelOptionalEnabled.Text = StringTable.ReadString(3970);
                }

                // The size value is written only when the active switch is off. When the switch is
                // on, the size label keeps its designed text.
                if (activeSwitch.IsOn)
                {
                    detailedCertificateReport.xrLabelActive.Text = StringTable.ReadString(3963);
                }
                else
                {
                    detailedCertificateReport.xrLabelActive.Text = StringTable.ReadString(3970);
                    detailedCertificateReport.xrLabelSize.Text = sizeEdit.Text;
                }

                //Mark the selected mode and clear the others
                if (modeGroup.SelectedIndex == 0)
                {
                    // Each branch writes all four mode labels, marking one with a string-table
                    // value and blanking the rest, so no label keeps text from the report design.
                    detailedCertificateReport.xrLabelMode1.Text = StringTable.ReadString(3963);
                    detailedCertificateReport.xrLabelMode2.Text = "";
                    detailedCertificateReport.xrLabelMode3.Text = "";
                    detailedCertificateReport.xrLabelMode4.Text = "";
                }
                else if (modeGroup.SelectedIndex == 1)
                {
                    detailedCertificateReport.xrLabelMode2.Text = StringTable.ReadString(3963);
                    detailedCertificateReport.xrLabelMode1.Text = "";
                    detailedCertificateReport.xrLabelMode3.Text = "";
                    detailedCertificateReport.xrLabelMode4.Text = "";
                }
                else if (modeGroup.SelectedIndex == 2)
                {
                    detailedCertificateReport.xrLabelMode3.Text = StringTable.ReadString(3963);
                    detailedCertificateReport.xrLabelMode1.Text = "";
                    detailedCertificateReport.xrLabelMode2.Text = "";
                    detailedCertificateReport.xrLabelMode4.Text = "";
                }
                else
                {
                    // Any index other than 0, 1 or 2 lands here and marks mode 4. This includes -1
                    // when nothing is selected.
                    detailedCertificateReport.xrLabelMode4.Text = StringTable.ReadString(3963);
                    detailedCertificateReport.xrLabelMode1.Text = "";
                    detailedCertificateReport.xrLabelMode2.Text = "";
                    detailedCertificateReport.xrLabelMode3.Text = "";
                }

                detailedCertificateReport.xrLabelWidth.Text = widthEdit.Text;
                detailedCertificateReport.xrLabelDistance.Text = distanceEdit.Text;
                detailedCertificateReport.xrLabelTheme.Text = themeCombo.SelectedItem.ToString();
                detailedCertificateReport.xrLabelScale.Text = scaleEdit.Text;

                // The detailed certificate is generated last. Its pages must exist before the
                // ModifyDocument calls below append to it.
                detailedCertificateReport.CreateDocument();

                splashManager.CloseWaitForm();

                // The chart or detail pages are appended before the archive pages, so the archive
                // copy ends the merged document. The archive step runs only when the check is on,
                // the only case in which this handler builds the archive report.
                if (openCount > 5)
                {
                    detailedCertificateReport.ModifyDocument(AddChartPages);
                    if (archiveCopyCheck.Checked)
                    {
                        detailedCertificateReport.ModifyDocument(AddArchiveCopyPages);
                    }
                }
                else
                {
                    detailedCertificateReport.ModifyDocument(AddDetailPages);
                    if (archiveCopyCheck.Checked)
                    {
                        detailedCertificateReport.ModifyDocument(AddArchiveCopyPages);
                    }
                }

                //Create ReportPrintTool to preview or print report
                ReportPrintTool printTool = new ReportPrintTool(detailedCertificateReport, false);
                // The preview opens showing pages two across and one down.
                printTool.PreviewForm.PrintControl.SetPageView(2, 1);
                // The preview opens only after every report has been built and merged. A failure
                // in any earlier step skips it.
                printTool.ShowRibbonPreview();
            }
            catch (Exception err)
            {
                // The visibility test is needed because a failure during the merge or the preview
                // happens after the wait form has already been closed.
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                // Only the exception message is shown to the user. The handler then returns
                // without a preview, and any reports already built stay in the form's fields.
                MessageBox.Show(err.Message);
            }
        }
    }
}

/*
 * Exercises the main window's editors, picture boxes, segment table, map and about window through
 * reflection on its private fields and handlers, with the Ui helpers answering any modal dialogs.
 * Segment tests load a DataTable built by Segments into the private pagesTable field. They fill
 * the start, end and scale boxes, press add or apply, and read the table back as start-end:length
 * strings with Chainage. Picture tests write small JPEG and PDF files to the temp folder and feed
 * their paths to the file dialog. Most assertions compare the list of dialog texts that Answer
 * collected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using About;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using Xunit;
using static RoadCoreWiz.Tests.Ui;

namespace RoadCoreWiz.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void SwitchEnablesTheOptionalBox()
        {
            using (var form = NewMainForm())
            {
                // The optional box starts disabled and follows the switch in both directions.
                Assert.False(Get<TextEdit>(form, "optionalEdit").Enabled);
                Get<ToggleSwitch>(form, "optionalEnableSwitch").IsOn = true;
                Assert.True(Get<TextEdit>(form, "optionalEdit").Enabled);
                Get<ToggleSwitch>(form, "optionalEnableSwitch").IsOn = false;
                Assert.False(Get<TextEdit>(form, "optionalEdit").Enabled);
            }
        }

        [Fact]
        public void CancelledFolderBrowseClearsTheFolderBox()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "folderPathEdit").Text = "/tmp";
                // Answer's default handler cancels the folder dialog, which is the single window
                // recorded; cancelling empties the box instead of keeping the old path.
                var seen = Answer(() => Get<SimpleButton>(form, "browseButton").PerformClick());
                Assert.Single(seen);
                Assert.Equal("", Get<TextEdit>(form, "folderPathEdit").Text);
            }
        }

        [Fact]
        public void LoadSelectedWithNothingSelectedSaysSo()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "fileNameEdit").Text = "kept";
                // With no row chosen, the only window is the string-table message, and the file
                // name box keeps its text.
                var seen = Answer(() => Get<SimpleButton>(form, "loadSelectedButton").PerformClick());
                Assert.Equal(new[] { StringTable.ReadString(4189) }, seen);
                Assert.Equal("kept", Get<TextEdit>(form, "fileNameEdit").Text);
            }
        }

        [Fact]
        public void ClearButtonEmptiesItsPicture()
        {
            using (var form = NewMainForm())
            {
                var picture = Get<PictureEdit>(form, "firstPicture");
                picture.Image = new Bitmap(4, 4);
                // The clear button is found as the only SimpleButton anywhere under the picture's
                // parent, so another button there would make Single throw.
                var clear = Flatten(picture.Parent).OfType<SimpleButton>().Single();
                clear.PerformClick();
                Assert.Null(picture.Image);
                Assert.Equal("", picture.Text);
            }
        }

        [Fact]
        public void DoubleClickedPictureLoadsTheChosenJpeg()
        {
            // The fixed temp path is overwritten each run and shared with the next test; this
            // works because the assembly attribute in TestSupport turns off parallel test runs.
            string path = Path.Combine(Path.GetTempPath(), "core-photo.jpg");
            using (var bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            using (var form = NewMainForm())
            {
                // BrowseSecondPicture is invoked directly with the form as sender; ChooseFile
                // types the JPEG path into the dialog and presses Open.
                Answer(() => Call(form, "BrowseSecondPicture", form, EventArgs.Empty), ChooseFile(path));
                var picture = Get<PictureEdit>(form, "bannerPicture");
                Assert.Equal(new Size(40, 30), picture.Image.Size);
                // Loading the picture also selects the tab that holds bannerPicture and leaves the
                // private openCount at 1.
                Assert.Same(picture.Parent, Get<TabControl>(form, "mainTabs").SelectedTab);
                Assert.Equal(1, Get<int>(form, "openCount"));
            }
        }

        [Fact]
        public void APdfChosenForAPhotoIsReportedAndThePhotoKept()
        {
            string jpeg = Path.Combine(Path.GetTempPath(), "core-photo.jpg");
            string pdf = Path.Combine(Path.GetTempPath(), "core-scan.pdf");
            using (var bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            }
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            using (var form = NewMainForm())
            {
                // Each entry pairs a handler name with the picture field it fills, split on ':'
                // below.
                foreach (var browse in new[] { "BrowseFirstPicture:firstPicture", "BrowseSecondPicture:bannerPicture" })
                {
                    string[] names = browse.Split(':');
                    // The first call loads the JPEG so there is a photo that the PDF must not
                    // replace.
                    Answer(() => Call(form, names[0], form, EventArgs.Empty), ChooseFile(jpeg));
                    // The second call chooses the PDF. The handler dismisses the resulting message
                    // box instead of treating it as a file dialog, so exactly two windows are
                    // seen: the file dialog and the message box.
                    var seen = Answer(() => Call(form, names[0], form, EventArgs.Empty), dialog =>
                    {
                        if (dialog.GetType().Name == "MessageBoxForm") Dismiss(dialog); else ChooseFile(pdf)(dialog);
                    });
                    Assert.Equal(2, seen.Count);
                    // The 40 by 30 size shows the JPEG is still in place after the PDF was
                    // refused.
                    Assert.Equal(new Size(40, 30), Get<PictureEdit>(form, names[1]).Image.Size);
                }
            }
        }

        // A segment table with the program's columns, one row for each start and end.
        private static DataTable Segments(params int[] ends)
        {
            // Columns are added by name only, so every one is a string column and numbers are
            // stored as text.
            var table = new DataTable();
            // Thirteen column names come from the string table, in the order the program's table
            // uses.
            foreach (int id in new[] { 1286, 1299, 1328, 1379, 1339, 1356, 1408, 1425, 1457, 1486, 1444, 1515, 1269 })
            {
                table.Columns.Add(StringTable.ReadString(id));
            }
            // Each consecutive pair of ends becomes one row: Segments(0, 100, 250) yields 0-100
            // with length 100 and 100-250 with length 150. Zero or one value leaves the table
            // empty.
            for (int i = 1; i < ends.Length; i++)
            {
                // Rows.Add fills the first three columns in order with i, 1 and i; the cells after
                // them start empty until set below.
                DataRow row = table.Rows.Add(i, 1, i);
                row[StringTable.ReadString(1339)] = ends[i - 1];
                row[StringTable.ReadString(1356)] = ends[i];
                // The length is end minus start, for example 250 - 100 = 150.
                row[StringTable.ReadString(1379)] = ends[i] - ends[i - 1];
            }
            return table;
        }

        private static string[] Chainage(DataTable table)
        {
            // Each row renders as start-end:length, such as "0-120:120", from the start, end and
            // length columns.
            return table.Rows.Cast<DataRow>().Select(r => r[StringTable.ReadString(1339)] + "-" + r[StringTable.ReadString(1356)] + ":" + r[StringTable.ReadString(1379)]).ToArray();
        }

        [Fact]
        public void TheFirstSegmentSavesIntoAnEmptyTable()
        {
            using (var form = NewMainForm())
            {
                var table = Segments();
                Set(form, "pagesTable", table);
                Get<TextEdit>(form, "startEdit").Text = "0";
                Get<TextEdit>(form, "endEdit").Text = "120";
                // These four fields are different editor types, so each is read as object and cast
                // to Control to set its text.
                foreach (string field in new[] { "filterCombo", "boundsCombo", "titleEdit", "regionCombo" })
                {
                    ((Control)Get<object>(form, field)).Text = "x";
                }
                Get<ComboBoxEdit>(form, "scaleCombo").Text = "3";
                // The add raises no window, writes row 0-120:120 into the empty table, and moves
                // the start box on to 120 for the next segment.
                Assert.Empty(Answer(() => Get<SimpleButton>(form, "addButton").PerformClick()));
                Assert.Equal(new[] { "0-120:120" }, Chainage(table));
                Assert.Equal("120", Get<TextEdit>(form, "startEdit").Text);
            }
        }

        [Fact]
        public void UpdatingASegmentRechainsTheNextButNotPastItsEnd()
        {
            using (var form = NewMainForm())
            {
                // Three segments: 0-100, 100-250 and 250-400.
                var table = Segments(0, 100, 250, 400);
                Set(form, "pagesTable", table);
                var rows = Get<ComboBoxEdit>(form, "segmentCombo");
                // The segment combo is given the row numbers by hand, with row 1 (index 0)
                // selected.
                rows.Properties.Items.AddRange(new object[] { 1, 2, 3 });
                rows.SelectedIndex = 0;
                Get<TextEdit>(form, "startEdit").Text = "0";
                Get<ComboBoxEdit>(form, "scaleCombo").Text = "3";
                Get<TextEdit>(form, "endEdit").Text = "120";
                Assert.Empty(Answer(() => Get<SimpleButton>(form, "applyButton").PerformClick()));
                // Moving row 1's end from 100 to 120 also moves row 2's start to 120 and its
                // length to 250 - 120 = 130; row 3 stays 250-400.
                Assert.Equal(new[] { "0-120:120", "120-250:130", "250-400:150" }, Chainage(table));
                Get<TextEdit>(form, "endEdit").Text = "300";
                // An end of 300 would pass row 2's end of 250, so one warning appears and the
                // table is left exactly as before.
                Assert.Single(Answer(() => Get<SimpleButton>(form, "applyButton").PerformClick()));
                Assert.Equal(new[] { "0-120:120", "120-250:130", "250-400:150" }, Chainage(table));
            }
        }

        [Fact]
        public void SavingASegmentWithoutAnEndWarnsAndMarksTheEndBox()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "startEdit").Text = "0";
                var seen = Answer(() => Get<SimpleButton>(form, "addButton").PerformClick());
                // With only a start, the single warning is the missing-end message, and the end
                // box is marked yellow.
                Assert.Equal(new[] { StringTable.ReadString(6552) }, seen);
                Assert.Equal(Color.Yellow, Get<TextEdit>(form, "endEdit").BackColor);
            }
        }

        [Fact]
        public void AnEndBeforeTheStartWarnsAndBlanksEndAndLength()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "startEdit").Text = "120";
                Get<TextEdit>(form, "endEdit").Text = "100";
                Get<TextEdit>(form, "lengthEdit").Text = "5";
                var seen = Answer(() => Get<SimpleButton>(form, "addButton").PerformClick());
                // An end of 100 before a start of 120 gives two warnings in turn, the second the
                // same as for a missing end, and the end and length boxes are blanked.
                Assert.Equal(new[] { StringTable.ReadString(6465), StringTable.ReadString(6552) }, seen);
                Assert.Equal("", Get<TextEdit>(form, "endEdit").Text);
                Assert.Equal("", Get<TextEdit>(form, "lengthEdit").Text);
            }
        }

        [Fact]
        public void RefreshMapWithoutNumbersInTheCoordinateBoxesOnlyWarns()
        {
            using (var form = NewMainForm())
            {
                var record = new DataTable();
                record.Columns.Add("PropertyName");
                record.Rows.Add("Core 1");
                Set(form, "dataTable2", record);
                // The literal SEARCH in the latitude box gives the search prompt; a non-numeric
                // latitude with a numeric longitude gives the numbers warning.
                Get<TextEdit>(form, "latitudeEdit").Text = "SEARCH";
                var seen = Answer(() => Get<SimpleButton>(form, "refreshMapButton").PerformClick());
                Get<TextEdit>(form, "latitudeEdit").Text = "north";
                Get<TextEdit>(form, "longitudeEdit").Text = "-0.1";
                seen.AddRange(Answer(() => Get<SimpleButton>(form, "refreshMapButton").PerformClick()));
                Assert.Equal(new[] { "Please enter search text into input window then click on 'Search On Google'", "Please enter the latitude and longitude as numbers" }, seen);
                // Neither refresh puts data into the items layer.
                Assert.Null(Get<DevExpress.XtraMap.VectorItemsLayer>(form, "itemsLayer").Data);
            }
        }

        [Fact]
        public void ToGridConvertsTheNotedPointToTheNationalGrid()
        {
            using (var form = NewMainForm())
            {
                // The note's separator is a hidden string; the stand-in's text "#4484" holds '#', so this note splits.
                Get<TextEdit>(form, "noteEdit").Text = "51.5#-0.1";
                // The note is split into latitude and longitude boxes and converted: 51.5, -0.1
                // gives easting 531979.3 and northing 179606.9, to one decimal place.
                Call(form, "ConvertCoordinates", form, EventArgs.Empty);
                Assert.Equal("51.5", Get<TextEdit>(form, "latitudeEdit").Text);
                Assert.Equal("-0.1", Get<TextEdit>(form, "longitudeEdit").Text);
                Assert.Equal("531979.3", Get<TextEdit>(form, "eastingEdit").Text);
                Assert.Equal("179606.9", Get<TextEdit>(form, "northingEdit").Text);
            }
        }

        [Fact]
        public void EachTileRequestCarriesTheMapSiteHeaders()
        {
            using (var form = NewMainForm())
            {
                var headers = new List<string>();
                // Every web request the OpenStreetMap provider makes is logged as its referer and
                // user agent joined by " | ".
                Get<OpenStreetMapDataProvider>(form, "osmProvider").WebRequest += (sender, e) => headers.Add(e.Referer + " | " + e.UserAgent);
                var map = Get<MapControl>(form, "mapControl");
                // Changing the zoom and refreshing makes the map request tiles, and every request
                // must carry the same referer and user agent.
                map.ZoomLevel = 7;
                map.Refresh();
                Assert.NotEmpty(headers);
                Assert.All(headers, h => Assert.Equal("http://www.mapsite.example/projectwise.php | Mozilla/5.0 (compatible; GarriVikPLUSGIS; Windows NT 5.1;)", h));
            }
        }

        [Fact]
        public void AboutOpensWithoutBlockingAndShowsTheVersion()
        {
            using (var form = NewMainForm())
            {
                // No modal window is recorded because About opens modelessly; its controls must
                // include a line of Version followed by dot-separated numbers.
                var seen = Answer(() => Get<BarButtonItem>(form, "helpButton").PerformClick());
                Assert.Empty(seen);
                var about = Application.OpenForms.OfType<AboutForm>().Single();
                Assert.False(about.Modal);
                Assert.Contains(Flatten(about), c => Regex.IsMatch(c.Text, @"^Version \d+(\.\d+)*$", RegexOptions.Multiline));
                // Closed so no AboutForm stays in Application.OpenForms, where a later Single
                // lookup would find two.
                about.Close();
            }
        }
    }
}

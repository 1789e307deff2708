using System;
using System.Collections.Generic;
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
                var seen = Answer(() => Get<SimpleButton>(form, "searchButton").PerformClick());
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
                var clear = Flatten(picture.Parent).OfType<SimpleButton>().Single();
                clear.PerformClick();
                Assert.Null(picture.Image);
                Assert.Equal("", picture.Text);
            }
        }

        [Fact]
        public void DoubleClickedPictureLoadsTheChosenJpeg()
        {
            string path = Path.Combine(Path.GetTempPath(), "core-photo.jpg");
            using (var bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            using (var form = NewMainForm())
            {
                Answer(() => Call(form, "BrowseSecondPicture", form, EventArgs.Empty), ChooseFile(path));
                var picture = Get<PictureEdit>(form, "bannerPicture");
                Assert.Equal(new Size(40, 30), picture.Image.Size);
                Assert.Same(picture.Parent, Get<TabControl>(form, "mainTabs").SelectedTab);
                Assert.Equal(1, Get<int>(form, "openCount"));
            }
        }

        [Fact]
        public void SavingASegmentWithoutAnEndWarnsAndMarksTheEndBox()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "bodyEdit").Text = "0";
                var seen = Answer(() => Get<SimpleButton>(form, "addButton").PerformClick());
                Assert.Equal(new[] { StringTable.ReadString(6552) }, seen);
                Assert.Equal(Color.Yellow, Get<TextEdit>(form, "layoutEdit").BackColor);
            }
        }

        [Fact]
        public void AnEndBeforeTheStartWarnsAndBlanksEndAndLength()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "bodyEdit").Text = "120";
                Get<TextEdit>(form, "layoutEdit").Text = "100";
                Get<TextEdit>(form, "maxEdit").Text = "5";
                var seen = Answer(() => Get<SimpleButton>(form, "addButton").PerformClick());
                Assert.Equal(new[] { StringTable.ReadString(6465), StringTable.ReadString(6552) }, seen);
                Assert.Equal("", Get<TextEdit>(form, "layoutEdit").Text);
                Assert.Equal("", Get<TextEdit>(form, "maxEdit").Text);
            }
        }

        [Fact]
        public void RefreshMapWithSearchInTheLatitudeBoxOnlyWarns()
        {
            using (var form = NewMainForm())
            {
                Get<TextEdit>(form, "latitudeEdit").Text = "SEARCH";
                var seen = Answer(() => Get<SimpleButton>(form, "resetButton").PerformClick());
                Assert.Equal(new[] { "Please enter search text into input window then click on 'Search On Google'" }, seen);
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
                Call(form, "ConvertCoordinates", form, EventArgs.Empty);
                Assert.Equal("51.5", Get<TextEdit>(form, "latitudeEdit").Text);
                Assert.Equal("-0.1", Get<TextEdit>(form, "longitudeEdit").Text);
                Assert.Equal("531979.3", Get<TextEdit>(form, "keywordEdit").Text);
                Assert.Equal("179606.9", Get<TextEdit>(form, "minValueEdit").Text);
            }
        }

        [Fact]
        public void EachTileRequestCarriesTheMapSiteHeaders()
        {
            using (var form = NewMainForm())
            {
                var headers = new List<string>();
                Get<OpenStreetMapDataProvider>(form, "osmProvider").WebRequest += (sender, e) => headers.Add(e.Referer + " | " + e.UserAgent);
                var map = Get<MapControl>(form, "mapControl");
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
                var seen = Answer(() => Get<BarButtonItem>(form, "helpButton").PerformClick());
                Assert.Empty(seen);
                var about = Application.OpenForms.OfType<AboutForm>().Single();
                Assert.False(about.Modal);
                Assert.Contains(Flatten(about), c => Regex.IsMatch(c.Text, @"^Version \d+(\.\d+)*$", RegexOptions.Multiline));
                about.Close();
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace About
{
    public partial class MainForm
    {
        /// <summary>
        /// Creates the controls that the form's code uses, lays them out (ribbon on top, the record's editors on the left,
        /// the file list and photos on the right, the map above the segment editor and grids, the log panel at the bottom)
        /// and wires their events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTips = new DevExpress.Utils.ToolTipController();
            this.folderBrowserDialog = new XtraFolderBrowserDialog();
            this.SuspendLayout();

            // ribbon
            this.ribbonControl = new RibbonControl();
            this.ribbonControl.BeginInit();
            this.openButton = NewItem("Open files", this.OpenRecordFilesClicked);
            this.openSpreadsheetButton = NewItem("Open spreadsheet", this.OpenDatabaseClicked);
            this.closeButton = NewItem("Close file", this.CloseFileClicked);
            this.exitButton = NewItem("Exit", this.OnExitClicked);
            this.processBarItem = NewItem("Details", this.ShowDetailsForm);
            this.printButton = NewItem("Print certificate", this.PrintCertificateItemClick);
            this.helpButton = NewItem("About", this.ShowAboutForm);
            this.licenseButton = NewItem("Licence", this.ShowLicenseStatus);
            this.pdfViewerButton = NewItem("PDF viewer", this.ShowPdfViewerForm);
            this.exportBarItem = new BarButtonItem { Caption = "Export" };
            this.fileGroup = NewGroup("File", this.openButton, this.openSpreadsheetButton, this.closeButton, this.exitButton);
            this.toolsGroup = NewGroup("Certificate", this.processBarItem, this.printButton);
            this.viewGroup = NewGroup("Help", this.helpButton, this.licenseButton);
            this.mapGroup = NewGroup("Documents", this.pdfViewerButton);
            this.mainPage = new RibbonPage { Text = "Home" };
            this.mainPage.Groups.AddRange(new[] { this.fileGroup, this.toolsGroup });
            this.viewPage = new RibbonPage { Text = "Help" };
            this.viewPage.Groups.AddRange(new[] { this.viewGroup, this.mapGroup });
            this.ribbonControl.Pages.AddRange(new[] { this.mainPage, this.viewPage });
            this.ribbonControl.Height = 90;
            this.ribbonControl.EndInit();

            // record editors (left)
            this.scrollPanel = new XtraScrollableControl { Dock = DockStyle.Left, Width = 330 };
            TableLayoutPanel fields = NewTable(this.scrollPanel);
            this.browseButton = new SimpleButton { Text = "Browse..." };
            AddField(fields, "Folder", this.folderPathEdit = new TextEdit());
            AddField(fields, "", this.browseButton);
            AddField(fields, "File", this.fileNameEdit = new TextEdit());
            AddField(fields, "Client name", this.aliasEdit = new TextEdit());
            AddField(fields, "Client address", this.notesMemo = new MemoEdit { Height = 50 });
            AddField(fields, "Path", this.pathEdit = new TextEdit());
            AddField(fields, "Filter", this.filterComboBox = new ComboBoxEdit());
            this.filterComboBox.Properties.Items.AddRange(new object[] { "Standard", "Priority" });
            AddField(fields, "Search", this.searchEdit = new TextEdit());
            AddField(fields, "Email", this.emailEdit = new TextEdit());
            AddField(fields, "Region", this.regionEdit = new TextEdit());
            AddField(fields, "Zip", this.zipEdit = new TextEdit());
            AddField(fields, "Comment", this.commentEdit = new TextEdit());
            AddField(fields, "Country", this.countryEdit = new TextEdit());
            AddField(fields, "Website", this.websiteEdit = new TextEdit());
            AddField(fields, "Code", this.codeEdit = new TextEdit());
            AddField(fields, "Start date", this.startDateEdit = new DateEdit());
            AddField(fields, "Latitude", this.latitudeEdit = new TextEdit());
            AddField(fields, "Longitude", this.longitudeEdit = new TextEdit());
            AddField(fields, "Easting", this.eastingEdit = new TextEdit());
            AddField(fields, "Northing", this.northingEdit = new TextEdit());
            AddField(fields, "Format", this.formatCombo = new ComboBoxEdit());
            AddField(fields, "Unit", this.unitCombo = new ComboBoxEdit());
            AddField(fields, "Type", this.typeCombo = new ComboBoxEdit());
            AddField(fields, "Category", this.categoryCombo = new ComboBoxEdit());
            AddField(fields, "Language", this.languageCombo = new ComboBoxEdit());
            AddField(fields, "Sort", this.sortCombo = new ComboBoxEdit());
            AddField(fields, "Theme", this.themeCombo = new ComboBoxEdit());
            AddField(fields, "Log level", this.logLevelCombo = new ComboBoxEdit());
            this.logLevelCombo.Properties.Items.AddRange(new object[] { "Normal", "Detailed" });
            AddField(fields, "Source", this.sourceEdit = new TextEdit());
            AddField(fields, "Owner", this.ownerEdit = new TextEdit());
            AddField(fields, "Width", this.widthEdit = new TextEdit());
            AddField(fields, "Distance", this.distanceEdit = new TextEdit());
            AddField(fields, "Scale", this.scaleEdit = new TextEdit());
            AddField(fields, "Tag", this.tagEdit = new TextEdit());
            AddField(fields, "Optional", this.optionalEnableSwitch = new ToggleSwitch { Text = "On" });
            AddField(fields, "", this.optionalEdit = new TextEdit { Enabled = false });
            AddField(fields, "Active", this.activeSwitch = new ToggleSwitch { Text = "On" });
            AddField(fields, "Size", this.sizeEdit = new TextEdit());
            AddField(fields, "Mode", this.modeGroup = new RadioGroup { Height = 80 });
            this.modeGroup.AddItems("Mode 1", "Mode 2", "Mode 3", "Mode 4");
            this.modeGroup.SelectedIndex = 0;
            this.browseButton.Click += this.BrowseFolderClicked;
            this.optionalEnableSwitch.Toggled += this.OnEnableSwitchToggled;
            this.countryEdit.TextChanged += this.EnableUpdateCalloutButton;

            // file list and photos (right)
            this.sidebarScroll = new XtraScrollableControl { Dock = DockStyle.Right, Width = 330, AutoScroll = false };
            this.fileList = new ListView { Dock = DockStyle.Top, Height = 130, View = View.Details, FullRowSelect = true, HideSelection = false };
            this.itemsHeader = new ColumnHeader { Text = "Files", Width = 300 };
            this.fileList.Columns.Add(this.itemsHeader);
            FlowLayoutPanel fileButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            fileButtons.Controls.Add(this.loadSelectedButton = new SimpleButton { Text = "Load selected", AutoSize = true });
            fileButtons.Controls.Add(this.removeButton2 = new SimpleButton { Text = "Remove", Width = 60 });
            fileButtons.Controls.Add(this.clearButton = new SimpleButton { Text = "Clear", Width = 50 });
            fileButtons.Controls.Add(this.moveUpButton = new SimpleButton { Text = "Up", Width = 40 });
            fileButtons.Controls.Add(this.moveDownButton = new SimpleButton { Text = "Down", Width = 50 });
            fileButtons.Controls.Add(this.exportButton = new SimpleButton { Text = "Export", Width = 55 });
            this.loadSelectedButton.Click += this.LoadSelectedEntry;
            this.mainTabs = new XtraTabControl { Dock = DockStyle.Fill };
            AddPhotoTab(this.firstTab = new XtraTabPage(), "Photo 1", this.firstPicture = new PictureEdit(), this.BrowseFirstPicture, this.ClearFirstPicture);
            AddPhotoTab(this.mapTab = new XtraTabPage(), "Photo 2", this.bannerPicture = new PictureEdit(), this.BrowseSecondPicture, this.ClearSecondPicture);
            AddPhotoTab(this.routeTab = new XtraTabPage(), "Photo 3", this.fifthPreview = new PictureEdit(), this.BrowseThirdPicture, this.ClearThirdPicture);
            AddPhotoTab(this.firstTabPage = new XtraTabPage(), "Photo 4", this.firstPreview = new PictureEdit(), this.LoadFirstPreview, this.ClearFirstPreview);
            AddPhotoTab(this.pointsTab = new XtraTabPage(), "Photo 5", this.previewEdit6 = new PictureEdit(), this.LoadSecondPreview, this.ClearSecondPreview);
            AddPhotoTab(this.settingsTab = new XtraTabPage(), "Photo 6", this.previewEdit7 = new PictureEdit(), this.LoadThirdPreview, this.ClearThirdPreview);
            AddPhotoTab(this.aboutTab = new XtraTabPage(), "Footer", this.footerPicture = new PictureEdit(), this.BrowseFooterPicture, this.ClearFooterPicture);
            this.sidebarScroll.Controls.Add(this.mainTabs);
            this.sidebarScroll.Controls.Add(fileButtons);
            this.sidebarScroll.Controls.Add(this.fileList);

            // map (centre, top)
            this.mainSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            this.mapControl = new DevExpress.XtraMap.MapControl { Dock = DockStyle.Fill };
            this.mapControl.MapItemClick += this.OnMapItemClick;
            this.searchPanel = new PanelControl { Dock = DockStyle.Top, Height = 32 };
            FlowLayoutPanel mapTools = new FlowLayoutPanel { Dock = DockStyle.Fill };
            mapTools.Controls.Add(this.refreshMapButton = new SimpleButton { Text = "Refresh map", AutoSize = true });
            mapTools.Controls.Add(this.noteEdit = new TextEdit { Width = 170 });
            mapTools.Controls.Add(this.toGridButton = new SimpleButton { Text = "To grid", Enabled = false, AutoSize = true });
            mapTools.Controls.Add(this.updateCalloutButton = new SimpleButton { Text = "Update callout", Enabled = false, AutoSize = true });
            mapTools.Controls.Add(this.archiveCopyCheck = new CheckEdit { Text = "Archive copy", AutoSize = true });
            this.searchPanel.Controls.Add(mapTools);
            this.refreshMapButton.Click += this.HandleRefreshClick;
            this.toGridButton.Click += this.ConvertCoordinates;
            this.updateCalloutButton.Click += this.UpdateCalloutLabels;
            this.mainSplit.Panel1.Controls.Add(this.mapControl);
            this.mainSplit.Panel1.Controls.Add(this.searchPanel);

            // segment editor and grids (centre, bottom)
            FlowLayoutPanel segment = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 92 };
            AddSegmentField(segment, "Row", this.segmentCombo = new ComboBoxEdit());
            AddSegmentField(segment, "Start", this.startEdit = new TextEdit());
            AddSegmentField(segment, "End", this.endEdit = new TextEdit());
            AddSegmentField(segment, "Length", this.lengthEdit = new TextEdit());
            AddSegmentField(segment, "Type", this.filterCombo = new ComboBoxEdit());
            AddSegmentField(segment, "Description", this.titleEdit = new TextEdit());
            AddSegmentField(segment, "Class", this.regionCombo = new ComboBoxEdit());
            AddSegmentField(segment, "Size", this.scaleCombo = new ComboBoxEdit());
            AddSegmentField(segment, "Condition", this.boundsCombo = new ComboBoxEdit());
            AddSegmentField(segment, "Grade", this.limitCombo = new ComboBoxEdit());
            AddSegmentField(segment, "Notes", this.filterEdit = new TextEdit());
            segment.Controls.Add(this.addButton = new SimpleButton { Text = "Save", Width = 50 });
            segment.Controls.Add(this.applyButton = new SimpleButton { Text = "Update", Width = 60 });
            segment.Controls.Add(this.deleteButton = new SimpleButton { Text = "Delete", Width = 60 });
            segment.Controls.Add(this.clearButton2 = new SimpleButton { Text = "Clear all", Width = 70 });
            this.addButton.Click += this.SaveEntry;
            this.applyButton.Click += this.UpdateSelectedRow;
            this.deleteButton.Click += this.DeleteSelectedRow;
            this.clearButton2.Click += this.ResetGrid;
            this.resultsGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            this.resultsGrid.Columns.AddRange(new DataGridViewColumn[]
            {
                this.nameColumn = new DataGridViewTextBoxColumn { HeaderText = "Id" },
                this.latColumn = new DataGridViewTextBoxColumn { HeaderText = "Record" },
                this.lngColumn = new DataGridViewTextBoxColumn { HeaderText = "Layer" },
                this.distanceColumn = new DataGridViewTextBoxColumn { HeaderText = "Start" },
                this.heightColumn = new DataGridViewTextBoxColumn { HeaderText = "End" },
                this.notesColumn = new DataGridViewTextBoxColumn { HeaderText = "Length" },
                this.typeColumn = new DataGridViewComboBoxColumn { HeaderText = "Type" },
                this.codeColumn = new DataGridViewTextBoxColumn { HeaderText = "Description" },
                this.colorColumn = new DataGridViewComboBoxColumn { HeaderText = "Class" },
                this.iconColumn = new DataGridViewComboBoxColumn { HeaderText = "Size" },
                this.statusColumn = new DataGridViewComboBoxColumn { HeaderText = "Condition" },
                this.categoryColumn = new DataGridViewComboBoxColumn { HeaderText = "Grade" },
                this.valueColumn = new DataGridViewTextBoxColumn { HeaderText = "Notes" }
            });
            this.resultsGrid.DataError += this.HandleComboBoxDataError;
            this.pointsGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
            TabControl gridTabs = new TabControl { Dock = DockStyle.Fill };
            gridTabs.TabPages.Add(new TabPage("Segments"));
            gridTabs.TabPages[0].Controls.Add(this.resultsGrid);
            gridTabs.TabPages[0].Controls.Add(segment);
            gridTabs.TabPages.Add(new TabPage("Spreadsheet"));
            gridTabs.TabPages[1].Controls.Add(this.pointsGrid);
            this.mainSplit.Panel2.Controls.Add(gridTabs);

            // log panel (bottom)
            this.logPanel = new DevExpress.XtraBars.Docking.DockPanel { Dock = DockStyle.Bottom, Height = 56, BorderStyle = BorderStyle.FixedSingle };
            this.logPanel.Controls.Add(new LabelControl { Text = "Log", Location = new Point(6, 6) });

            // MainForm
            this.ClientSize = new Size(1280, 800);
            this.Text = "Motorway Core Wizard";
            this.Controls.Add(this.mainSplit);
            this.Controls.Add(this.scrollPanel);
            this.Controls.Add(this.sidebarScroll);
            this.Controls.Add(this.logPanel);
            this.Controls.Add(this.ribbonControl);
            this.Ribbon = this.ribbonControl;
            this.Load += this.CheckLicenseOnLoad;
            this.FormClosing += this.ConfirmExitOnClose;
            this.FormClosed += this.ExitApplication;
            this.ResumeLayout(false);
            this.mainSplit.SplitterDistance = 380;
        }

        private static BarButtonItem NewItem(string caption, ItemClickEventHandler handler)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption };
            item.ItemClick += handler;
            return item;
        }

        private static RibbonPageGroup NewGroup(string text, params BarItem[] items)
        {
            RibbonPageGroup group = new RibbonPageGroup { Text = text };
            group.ItemLinks.AddRange(items);
            return group;
        }

        private static TableLayoutPanel NewTable(Control parent)
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            parent.Controls.Add(table);
            return table;
        }

        private static void AddField(TableLayoutPanel table, string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(new LabelControl { Text = caption, Anchor = AnchorStyles.Left });
            table.Controls.Add(editor);
        }

        private static void AddSegmentField(FlowLayoutPanel panel, string caption, Control editor)
        {
            editor.Width = 70;
            panel.Controls.Add(new LabelControl { Text = caption, Margin = new Padding(3, 6, 0, 0) });
            panel.Controls.Add(editor);
        }

        // One tab a photo: the picture loads a file when double-clicked, and the button below it clears it.
        private void AddPhotoTab(XtraTabPage tab, string caption, PictureEdit picture, EventHandler load, EventHandler clear)
        {
            SimpleButton clearPhoto = new SimpleButton { Text = "Clear", Dock = DockStyle.Bottom };
            tab.Text = caption;
            picture.Dock = DockStyle.Fill;
            picture.DoubleClick += load;
            clearPhoto.Click += clear;
            tab.Controls.Add(picture);
            tab.Controls.Add(clearPhoto);
            this.mainTabs.TabPages.Add(tab);
        }
    }
}

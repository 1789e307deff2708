/*
 * A ribbon window that hosts a DevExpress PDF viewer. The viewer fills the area below a ribbon
 * that carries file, find, navigation, zoom, form-data and text-markup commands. The constructor
 * builds every control through InitializeComponent. The library's bar controller is bound to the
 * viewer and drives the PDF command items, so the only handler written here is the close button's,
 * which closes the form. Components registered in the container are released when the form is
 * disposed.
 */
namespace About
{
    using System.Diagnostics;

    public class PdfViewerForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Holds the bar controller, which is passed to its constructor, so Dispose can release it;
        /// stays null until InitializeComponent runs.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        /// <summary>
        /// Fills the client area and uses the ribbon as its menu manager; the bar controller's
        /// Control points here, so every PDF command acts on this viewer.
        /// </summary>
        private global::DevExpress.XtraPdfViewer.PdfViewer pdfViewer;
        private global::DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFileOpenBarItem fileOpenBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFileSaveAsBarItem fileSaveAsBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFilePrintBarItem filePrintBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFindTextBarItem findTextBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfPreviousPageBarItem previousPageBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfNextPageBarItem nextPageBarItem;
        /// <summary>
        /// Edits the current page through pageNumberEdit, which is registered in the ribbon's
        /// RepositoryItems; its starting value is 0.
        /// </summary>
        private global::DevExpress.XtraPdfViewer.Bars.PdfSetPageNumberBarItem setPageNumberBarItem;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemPageNumberEdit pageNumberEdit;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoomOutBarItem zoomOutBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoomInBarItem zoomInBarItem;
        /// <summary>
        /// Drop-down holding the ten fixed zoom items and then the four zoom-mode items; a link
        /// created with true (the 10% and actual-size items) begins a new group in the menu.
        /// </summary>
        private global::DevExpress.XtraPdfViewer.Bars.PdfExactZoomListBarSubItem exactZoomListBarSubItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom10CheckItem zoom10CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom25CheckItem zoom25CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom50CheckItem zoom50CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom75CheckItem zoom75CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom100CheckItem zoom100CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom125CheckItem zoom125CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom150CheckItem zoom150CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom200CheckItem zoom200CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom400CheckItem zoom400CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoom500CheckItem zoom500CheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfSetActualSizeZoomModeCheckItem setActualSizeZoomModeCheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfSetPageLevelZoomModeCheckItem setPageLevelZoomModeCheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfSetFitWidthZoomModeCheckItem setFitWidthZoomModeCheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfSetFitVisibleZoomModeCheckItem setFitVisibleZoomModeCheckItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfExportFormDataBarItem exportFormDataBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfImportFormDataBarItem importFormDataBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfTextHighlightBarItem textHighlightBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfTextStrikethroughBarItem textStrikethroughBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfTextUnderlineBarItem textUnderlineBarItem;
        private global::DevExpress.XtraPdfViewer.Bars.PdfRibbonPage pdfRibbonPage;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFileRibbonPageGroup fileRibbonPageGroup;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFindRibbonPageGroup findRibbonPageGroup;
        private global::DevExpress.XtraPdfViewer.Bars.PdfNavigationRibbonPageGroup navigationRibbonPageGroup;
        private global::DevExpress.XtraPdfViewer.Bars.PdfZoomRibbonPageGroup zoomRibbonPageGroup;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFormDataRibbonPage formDataRibbonPage;
        private global::DevExpress.XtraPdfViewer.Bars.PdfFormDataBarPageGroup formDataBarPageGroup;
        private global::DevExpress.XtraPdfViewer.Bars.PdfCommentRibbonPage commentRibbonPage;
        private global::DevExpress.XtraPdfViewer.Bars.PdfTextCommentPageGroup textCommentPageGroup;
        /// <summary>
        /// Links the 29 PDF command items, which include every item except the close button and the
        /// ribbon's built-in items, to pdfViewer.
        /// </summary>
        private global::DevExpress.XtraPdfViewer.Bars.PdfBarController pdfBarController;
        /// <summary>
        /// Plain ribbon button that is not in the bar controller, so it does nothing unless
        /// ItemClick stays wired to closeButtonItem_ItemClick.
        /// </summary>
        private global::DevExpress.XtraBars.BarButtonItem closeButtonItem;
        private global::DevExpress.XtraBars.Ribbon.RibbonPageGroup closeRibbonPageGroup;

        [DebuggerNonUserCode, DebuggerStepThrough]
        public PdfViewerForm()
        {
            // Every field stays null until this call, so nothing may use the controls before it.
            this.InitializeComponent();
        }

        [DebuggerNonUserCode, DebuggerStepThrough]
        private void closeButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        [DebuggerStepThrough, DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call; on the finalizer path managed
            // components are left alone.
            if ((disposing) && (this.components != null))
                this.components.Dispose();

            // Runs in both cases so the ribbon form releases its own resources and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout defer the settings until the matching EndInit and
        /// ResumeLayout calls at the end. Item Ids run from 0 to 30, and MaxItemId 31 is the next
        /// free id, so a new item needs both updated.
        /// </summary>
        [DebuggerStepThrough, DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PdfViewerForm));
            this.pdfViewer = new global::DevExpress.XtraPdfViewer.PdfViewer();
            this.ribbonControl = new global::DevExpress.XtraBars.Ribbon.RibbonControl();
            this.fileOpenBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfFileOpenBarItem();
            this.fileSaveAsBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfFileSaveAsBarItem();
            this.filePrintBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfFilePrintBarItem();
            this.findTextBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfFindTextBarItem();
            this.previousPageBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfPreviousPageBarItem();
            this.nextPageBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfNextPageBarItem();
            this.setPageNumberBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfSetPageNumberBarItem();
            this.pageNumberEdit = new global::DevExpress.XtraEditors.Repository.RepositoryItemPageNumberEdit();
            this.zoomOutBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoomOutBarItem();
            this.zoomInBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoomInBarItem();
            this.exactZoomListBarSubItem = new global::DevExpress.XtraPdfViewer.Bars.PdfExactZoomListBarSubItem();
            this.zoom10CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom10CheckItem();
            this.zoom25CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom25CheckItem();
            this.zoom50CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom50CheckItem();
            this.zoom75CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom75CheckItem();
            this.zoom100CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom100CheckItem();
            this.zoom125CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom125CheckItem();
            this.zoom150CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom150CheckItem();
            this.zoom200CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom200CheckItem();
            this.zoom400CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom400CheckItem();
            this.zoom500CheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfZoom500CheckItem();
            this.setActualSizeZoomModeCheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfSetActualSizeZoomModeCheckItem();
            this.setPageLevelZoomModeCheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfSetPageLevelZoomModeCheckItem();
            this.setFitWidthZoomModeCheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfSetFitWidthZoomModeCheckItem();
            this.setFitVisibleZoomModeCheckItem = new global::DevExpress.XtraPdfViewer.Bars.PdfSetFitVisibleZoomModeCheckItem();
            this.exportFormDataBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfExportFormDataBarItem();
            this.importFormDataBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfImportFormDataBarItem();
            this.textHighlightBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfTextHighlightBarItem();
            this.textStrikethroughBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfTextStrikethroughBarItem();
            this.textUnderlineBarItem = new global::DevExpress.XtraPdfViewer.Bars.PdfTextUnderlineBarItem();
            this.closeButtonItem = new global::DevExpress.XtraBars.BarButtonItem();
            this.pdfRibbonPage = new global::DevExpress.XtraPdfViewer.Bars.PdfRibbonPage();
            this.fileRibbonPageGroup = new global::DevExpress.XtraPdfViewer.Bars.PdfFileRibbonPageGroup();
            this.findRibbonPageGroup = new global::DevExpress.XtraPdfViewer.Bars.PdfFindRibbonPageGroup();
            this.navigationRibbonPageGroup = new global::DevExpress.XtraPdfViewer.Bars.PdfNavigationRibbonPageGroup();
            this.zoomRibbonPageGroup = new global::DevExpress.XtraPdfViewer.Bars.PdfZoomRibbonPageGroup();
            this.closeRibbonPageGroup = new global::DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.formDataRibbonPage = new global::DevExpress.XtraPdfViewer.Bars.PdfFormDataRibbonPage();
            this.formDataBarPageGroup = new global::DevExpress.XtraPdfViewer.Bars.PdfFormDataBarPageGroup();
            this.commentRibbonPage = new global::DevExpress.XtraPdfViewer.Bars.PdfCommentRibbonPage();
            this.textCommentPageGroup = new global::DevExpress.XtraPdfViewer.Bars.PdfTextCommentPageGroup();
            this.pdfBarController = new global::DevExpress.XtraPdfViewer.Bars.PdfBarController(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pageNumberEdit)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pdfBarController)).BeginInit();
            this.SuspendLayout();
            // pdfViewer
            this.pdfViewer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Location = new global::System.Drawing.Point(0, 151);
            this.pdfViewer.MenuManager = this.ribbonControl;
            this.pdfViewer.Name = StringTable.ReadString(27909);
            this.pdfViewer.Size = new global::System.Drawing.Size(787, 463);
            this.pdfViewer.TabIndex = 0;
            // ribbonControl
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] { this.ribbonControl.ExpandCollapseItem, this.ribbonControl.SearchEditItem, this.fileOpenBarItem, this.fileSaveAsBarItem, this.filePrintBarItem, this.findTextBarItem, this.previousPageBarItem, this.nextPageBarItem, this.setPageNumberBarItem, this.zoomOutBarItem, this.zoomInBarItem, this.exactZoomListBarSubItem, this.zoom10CheckItem, this.zoom25CheckItem, this.zoom50CheckItem, this.zoom75CheckItem, this.zoom100CheckItem, this.zoom125CheckItem, this.zoom150CheckItem, this.zoom200CheckItem, this.zoom400CheckItem, this.zoom500CheckItem, this.setActualSizeZoomModeCheckItem, this.setPageLevelZoomModeCheckItem, this.setFitWidthZoomModeCheckItem, this.setFitVisibleZoomModeCheckItem, this.exportFormDataBarItem, this.importFormDataBarItem, this.textHighlightBarItem, this.textStrikethroughBarItem, this.textUnderlineBarItem, this.closeButtonItem });
            this.ribbonControl.Location = new global::System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 31;
            this.ribbonControl.Name = StringTable.ReadString(7949);
            this.ribbonControl.Pages.AddRange(new global::DevExpress.XtraBars.Ribbon.RibbonPage[] { this.pdfRibbonPage, this.formDataRibbonPage, this.commentRibbonPage });
            this.ribbonControl.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] { this.pageNumberEdit });
            this.ribbonControl.Size = new global::System.Drawing.Size(787, 151);
            // fileOpenBarItem
            this.fileOpenBarItem.Id = 1;
            this.fileOpenBarItem.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.O));
            this.fileOpenBarItem.Name = StringTable.ReadString(27930);
            // fileSaveAsBarItem
            this.fileSaveAsBarItem.Id = 2;
            this.fileSaveAsBarItem.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.S));
            this.fileSaveAsBarItem.Name = StringTable.ReadString(27969);
            // filePrintBarItem
            this.filePrintBarItem.Id = 3;
            this.filePrintBarItem.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.P));
            this.filePrintBarItem.Name = StringTable.ReadString(28012);
            // findTextBarItem
            this.findTextBarItem.Id = 4;
            this.findTextBarItem.ItemShortcut = new global::DevExpress.XtraBars.BarShortcut((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.F));
            this.findTextBarItem.Name = StringTable.ReadString(28053);
            // previousPageBarItem
            this.previousPageBarItem.Id = 5;
            this.previousPageBarItem.Name = StringTable.ReadString(28092);
            // nextPageBarItem
            this.nextPageBarItem.Id = 6;
            this.nextPageBarItem.Name = StringTable.ReadString(28139);
            // setPageNumberBarItem
            this.setPageNumberBarItem.Edit = this.pageNumberEdit;
            this.setPageNumberBarItem.EditValue = ((object)(0));
            this.setPageNumberBarItem.Id = 7;
            this.setPageNumberBarItem.Name = StringTable.ReadString(28178);
            // pageNumberEdit
            this.pageNumberEdit.AutoHeight = false;
            this.pageNumberEdit.Mask.EditMask = StringTable.ReadString(28227);
            this.pageNumberEdit.Name = StringTable.ReadString(28246);
            // zoomOutBarItem
            this.zoomOutBarItem.Id = 8;
            this.zoomOutBarItem.Name = StringTable.ReadString(28305);
            // zoomInBarItem
            this.zoomInBarItem.Id = 9;
            this.zoomInBarItem.Name = StringTable.ReadString(28342);
            // exactZoomListBarSubItem
            this.exactZoomListBarSubItem.Id = 10;
            this.exactZoomListBarSubItem.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] { new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom10CheckItem, true), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom25CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom50CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom75CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom100CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom125CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom150CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom200CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom400CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.zoom500CheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.setActualSizeZoomModeCheckItem, true), new global::DevExpress.XtraBars.LinkPersistInfo(this.setPageLevelZoomModeCheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.setFitWidthZoomModeCheckItem), new global::DevExpress.XtraBars.LinkPersistInfo(this.setFitVisibleZoomModeCheckItem) });
            this.exactZoomListBarSubItem.Name = StringTable.ReadString(28377);
            this.exactZoomListBarSubItem.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // zoom10CheckItem
            this.zoom10CheckItem.Id = 11;
            this.zoom10CheckItem.Name = StringTable.ReadString(28432);
            // zoom25CheckItem
            this.zoom25CheckItem.Id = 12;
            this.zoom25CheckItem.Name = StringTable.ReadString(28471);
            // zoom50CheckItem
            this.zoom50CheckItem.Id = 13;
            this.zoom50CheckItem.Name = StringTable.ReadString(28510);
            // zoom75CheckItem
            this.zoom75CheckItem.Id = 14;
            this.zoom75CheckItem.Name = StringTable.ReadString(28549);
            // zoom100CheckItem
            this.zoom100CheckItem.Id = 15;
            this.zoom100CheckItem.Name = StringTable.ReadString(28588);
            // zoom125CheckItem
            this.zoom125CheckItem.Id = 16;
            this.zoom125CheckItem.Name = StringTable.ReadString(28629);
            // zoom150CheckItem
            this.zoom150CheckItem.Id = 17;
            this.zoom150CheckItem.Name = StringTable.ReadString(28670);
            // zoom200CheckItem
            this.zoom200CheckItem.Id = 18;
            this.zoom200CheckItem.Name = StringTable.ReadString(28711);
            // zoom400CheckItem
            this.zoom400CheckItem.Id = 19;
            this.zoom400CheckItem.Name = StringTable.ReadString(28752);
            // zoom500CheckItem
            this.zoom500CheckItem.Id = 20;
            this.zoom500CheckItem.Name = StringTable.ReadString(28793);
            // setActualSizeZoomModeCheckItem
            this.setActualSizeZoomModeCheckItem.Id = 21;
            this.setActualSizeZoomModeCheckItem.Name = StringTable.ReadString(28834);
            // setPageLevelZoomModeCheckItem
            this.setPageLevelZoomModeCheckItem.Id = 22;
            this.setPageLevelZoomModeCheckItem.Name = StringTable.ReadString(28903);
            // setFitWidthZoomModeCheckItem
            this.setFitWidthZoomModeCheckItem.Id = 23;
            this.setFitWidthZoomModeCheckItem.Name = StringTable.ReadString(28970);
            // setFitVisibleZoomModeCheckItem
            this.setFitVisibleZoomModeCheckItem.Id = 24;
            this.setFitVisibleZoomModeCheckItem.Name = StringTable.ReadString(29035);
            // exportFormDataBarItem
            this.exportFormDataBarItem.Id = 25;
            this.exportFormDataBarItem.Name = StringTable.ReadString(29104);
            // importFormDataBarItem
            this.importFormDataBarItem.Id = 26;
            this.importFormDataBarItem.Name = StringTable.ReadString(29155);
            // textHighlightBarItem
            this.textHighlightBarItem.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.textHighlightBarItem.Id = 27;
            this.textHighlightBarItem.Name = StringTable.ReadString(29206);
            // textStrikethroughBarItem
            this.textStrikethroughBarItem.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.textStrikethroughBarItem.Id = 28;
            this.textStrikethroughBarItem.Name = StringTable.ReadString(29255);
            // textUnderlineBarItem
            this.textUnderlineBarItem.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
            this.textUnderlineBarItem.Id = 29;
            this.textUnderlineBarItem.Name = StringTable.ReadString(29312);
            // closeButtonItem
            this.closeButtonItem.Caption = StringTable.ReadString(8192);
            this.closeButtonItem.Id = 30;
            this.closeButtonItem.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject(StringTable.ReadString(29361))));
            this.closeButtonItem.ImageOptions.LargeImage = ((global::System.Drawing.Image)(resources.GetObject(StringTable.ReadString(29422))));
            this.closeButtonItem.Name = StringTable.ReadString(29493);
            this.closeButtonItem.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.closeButtonItem_ItemClick);
            // pdfRibbonPage
            this.pdfRibbonPage.Groups.AddRange(new global::DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.fileRibbonPageGroup, this.findRibbonPageGroup, this.navigationRibbonPageGroup, this.zoomRibbonPageGroup, this.closeRibbonPageGroup });
            this.pdfRibbonPage.Name = StringTable.ReadString(29516);
            // fileRibbonPageGroup
            this.fileRibbonPageGroup.CaptionButtonVisible = global::DevExpress.Utils.DefaultBoolean.False;
            this.fileRibbonPageGroup.ItemLinks.Add(this.fileOpenBarItem);
            this.fileRibbonPageGroup.ItemLinks.Add(this.fileSaveAsBarItem);
            this.fileRibbonPageGroup.ItemLinks.Add(this.filePrintBarItem);
            this.fileRibbonPageGroup.Name = StringTable.ReadString(29545);
            // findRibbonPageGroup
            this.findRibbonPageGroup.AllowTextClipping = false;
            this.findRibbonPageGroup.CaptionButtonVisible = global::DevExpress.Utils.DefaultBoolean.False;
            this.findRibbonPageGroup.ItemLinks.Add(this.findTextBarItem);
            this.findRibbonPageGroup.Name = StringTable.ReadString(29592);
            // navigationRibbonPageGroup
            this.navigationRibbonPageGroup.CaptionButtonVisible = global::DevExpress.Utils.DefaultBoolean.False;
            this.navigationRibbonPageGroup.ItemLinks.Add(this.previousPageBarItem);
            this.navigationRibbonPageGroup.ItemLinks.Add(this.nextPageBarItem);
            this.navigationRibbonPageGroup.ItemLinks.Add(this.setPageNumberBarItem);
            this.navigationRibbonPageGroup.Name = StringTable.ReadString(29639);
            // zoomRibbonPageGroup
            this.zoomRibbonPageGroup.CaptionButtonVisible = global::DevExpress.Utils.DefaultBoolean.False;
            this.zoomRibbonPageGroup.ItemLinks.Add(this.zoomOutBarItem);
            this.zoomRibbonPageGroup.ItemLinks.Add(this.zoomInBarItem);
            this.zoomRibbonPageGroup.ItemLinks.Add(this.exactZoomListBarSubItem);
            this.zoomRibbonPageGroup.Name = StringTable.ReadString(29698);
            // closeRibbonPageGroup
            this.closeRibbonPageGroup.ItemLinks.Add(this.closeButtonItem);
            this.closeRibbonPageGroup.Name = StringTable.ReadString(10227);
            this.closeRibbonPageGroup.Text = StringTable.ReadString(24823);
            // formDataRibbonPage
            this.formDataRibbonPage.Groups.AddRange(new global::DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.formDataBarPageGroup });
            this.formDataRibbonPage.Name = StringTable.ReadString(29745);
            // formDataBarPageGroup
            this.formDataBarPageGroup.CaptionButtonVisible = global::DevExpress.Utils.DefaultBoolean.False;
            this.formDataBarPageGroup.ItemLinks.Add(this.exportFormDataBarItem);
            this.formDataBarPageGroup.ItemLinks.Add(this.importFormDataBarItem);
            this.formDataBarPageGroup.Name = StringTable.ReadString(29790);
            // commentRibbonPage
            this.commentRibbonPage.Groups.AddRange(new global::DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.textCommentPageGroup });
            this.commentRibbonPage.Name = StringTable.ReadString(29839);
            // textCommentPageGroup
            this.textCommentPageGroup.CaptionButtonVisible = global::DevExpress.Utils.DefaultBoolean.False;
            this.textCommentPageGroup.ItemLinks.Add(this.textHighlightBarItem);
            this.textCommentPageGroup.ItemLinks.Add(this.textStrikethroughBarItem);
            this.textCommentPageGroup.ItemLinks.Add(this.textUnderlineBarItem);
            this.textCommentPageGroup.Name = StringTable.ReadString(29882);
            // pdfBarController
            this.pdfBarController.BarItems.Add(this.fileOpenBarItem);
            this.pdfBarController.BarItems.Add(this.fileSaveAsBarItem);
            this.pdfBarController.BarItems.Add(this.filePrintBarItem);
            this.pdfBarController.BarItems.Add(this.findTextBarItem);
            this.pdfBarController.BarItems.Add(this.previousPageBarItem);
            this.pdfBarController.BarItems.Add(this.nextPageBarItem);
            this.pdfBarController.BarItems.Add(this.setPageNumberBarItem);
            this.pdfBarController.BarItems.Add(this.zoomOutBarItem);
            this.pdfBarController.BarItems.Add(this.zoomInBarItem);
            this.pdfBarController.BarItems.Add(this.zoom10CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom25CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom50CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom75CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom100CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom125CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom150CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom200CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom400CheckItem);
            this.pdfBarController.BarItems.Add(this.zoom500CheckItem);
            this.pdfBarController.BarItems.Add(this.setActualSizeZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.setPageLevelZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.setFitWidthZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.setFitVisibleZoomModeCheckItem);
            this.pdfBarController.BarItems.Add(this.exactZoomListBarSubItem);
            this.pdfBarController.BarItems.Add(this.exportFormDataBarItem);
            this.pdfBarController.BarItems.Add(this.importFormDataBarItem);
            this.pdfBarController.BarItems.Add(this.textHighlightBarItem);
            this.pdfBarController.BarItems.Add(this.textStrikethroughBarItem);
            this.pdfBarController.BarItems.Add(this.textUnderlineBarItem);
            this.pdfBarController.Control = this.pdfViewer;
            // PdfViewerForm
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(787, 614);
            this.Controls.Add(this.pdfViewer);
            this.Controls.Add(this.ribbonControl);
            this.IconOptions.Image = ((global::System.Drawing.Image)(global::RoadCoreWiz.Properties.Resources.RCWLogoNew2));
            this.Name = StringTable.ReadString(29931);
            this.Ribbon = this.ribbonControl;
            this.Text = StringTable.ReadString(29956);
            ((global::System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pageNumberEdit)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pdfBarController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

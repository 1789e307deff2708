/*
 * Declares the state of the DevExpress ribbon main form (RibbonForm): an XML reader and file
 * handles, data tables with a selected row, address and coordinate values, a license object with
 * its public key, report objects, map layers, and the Windows Forms and DevExpress controls of the
 * docked, tabbed interface. No field here has an initializer. Every reference therefore starts as
 * null, every number as zero and the bool as false until a method of the class assigns it. Because
 * the class is partial, these fields are the state shared by all of its methods. Any caller
 * holding the form can read and write the public fields.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using DevExpress.XtraTab;
using LogicNP.CryptoLicensing;

namespace About
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// XmlTextReader is IDisposable, and this field keeps the reader and its underlying stream
        /// reachable. Whichever method assigns it must close or dispose it, and must do so before
        /// assigning a new reader over it.
        /// </summary>
        private XmlTextReader xmlReader;
        private FileInfo databaseFile;
        private FileInfo selectedFile;
        private bool isLoading;
        /// <summary>
        /// All three start at 0 until assigned. Any division by segmentNumber therefore needs it set to
        /// a positive value first, or it throws DivideByZeroException.
        /// </summary>
        private int spreadsheetRowCount;
        private int segmentNumber;
        private int totalPages;
        private DataTable pagesTable;
        private DataTable dataTable2;
        private DataRow selectedRow;
        private string searchText;
        /// <summary>
        /// Starts at 0, which is also the index of the first item in a non-empty list. Until it is
        /// set to something like -1, an unassigned value looks the same as a real selection of the
        /// first entry.
        /// </summary>
        private int selectedIndex;
        private int rowCount;
        private string title;
        private string address;
        private string city;
        private string postalCode;
        private string country;
        private int chainage;
        private int sortOrder;
        private int rowNumber;
        /// <summary>
        /// Both coordinates default to 0.0, which is a real position where the equator meets the
        /// prime meridian. An unassigned pair can't be told apart from a genuine point there.
        /// </summary>
        private double latitude;
        private double longitude;
        /// <summary>
        /// A VectorItemsLayer draws the map items supplied by its data adapter. This layer and
        /// itemsLayer are separate fields and can hold different items.
        /// </summary>
        private VectorItemsLayer routeLayer;
        private LinkLabel helpLink;
        /// <summary>
        /// Public mutable fields with no validation on assignment. StartDate defaults to
        /// default(DateTime), which equals DateTime.MinValue, and Quantity defaults to 0.
        /// </summary>
        public DateTime StartDate;
        public int Quantity;
        /// <summary>
        /// A public const is substituted as a literal into every assembly that references it at
        /// compile time. Changing this value affects other assemblies only after they are
        /// recompiled. It is passed to the licensing library as an encoded key and must stay
        /// exactly as written.
        /// </summary>
        public const string LicensePublicKey = "AMAAMACVE7sGNO7yoMFM4r0Wy2M13dufH1++H9dL7ZGxIez+DQUa3DW/kK5Hv9WhjwRecz8DAAEAAQ==";
        /// <summary>
        /// Null until a CryptoLicense instance is created and assigned, so any license check that
        /// runs before then would dereference null.
        /// </summary>
        private CryptoLicense license;
        private string licenseFilePath;
        private string exportFolder;
        private string importFolder;
        private BaseCertificateReport baseCertificateReport;
        private ChartReport chartReport;
        private DetailedCertificateReport detailedCertificateReport;
        private DetailReport detailReport;
        private ArchiveCopyReport archiveCopyReport;
        private int openCount;
        private int selectedTab;
        /// <summary>
        /// The value keeps its trailing space, so concatenating a name directly after it gives one
        /// separating space without adding another.
        /// </summary>
        private const string ShowPrefix = "Show ";
        private FormDisplayMode layerState;
        private int markerCount;
        /// <summary>
        /// A ListSourceDataAdapter feeds the items of a list data source to a vector layer. Changes
        /// reach the map through the adapter, not through the layer.
        /// </summary>
        private ListSourceDataAdapter mapDataAdapter;
        private ImageCollection iconImages;
        /// <summary>
        /// The form holds two separate SplashScreenManager instances, so one splash can be shown or
        /// closed without affecting the other.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;
        private DevExpress.XtraSplashScreen.SplashScreenManager loadingSplash;
        private string exportPath;
        private MapDot marker;
        private int dotCount;
        /// <summary>
        /// Disposing an IContainer disposes every component added to it. Components registered here
        /// are released together with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The fields from here on are the controls of the ribbon, dock panels, tabbed documents
        /// and editors. Each one is null until it is created and assigned, so using one earlier
        /// throws NullReferenceException.
        /// </summary>
        private RibbonControl ribbonControl;
        private RibbonPage mainPage;
        private RibbonPageGroup fileGroup;
        private BarButtonItem openButton;
        private BarButtonItem openSpreadsheetButton;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// Most DockPanel fields here are declared beside a ControlContainer field, which is the
        /// surface that holds that panel's child controls. The filterPanel field has no such
        /// partner.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel settingsPanel;
        private DevExpress.XtraBars.Docking.ControlContainer settingsContainer;
        private LabelControl nameLabel;
        private TextEdit folderPathEdit;
        private LabelControl addressLabel;
        private SimpleButton applyButton;
        private TextEdit fileNameEdit;
        private LabelControl phoneLabel;
        private DevExpress.XtraBars.Docking.DockPanel detailsPanel;
        private DevExpress.XtraBars.Docking.ControlContainer detailsContainer;
        /// <summary>
        /// In a DocumentManager with a TabbedView, each Document shows its control as a tab. The
        /// DocumentGroup decides which of these tabs share one tab strip.
        /// </summary>
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup documentGroup;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document mapDocument;
        private PanelControl searchPanel;
        private TextEdit emailEdit;
        private LabelControl emailLabel;
        private TextEdit websiteEdit;
        private LabelControl websiteLabel;
        private LabelControl zipLabel;
        private TextEdit zipEdit;
        private TextEdit countryEdit;
        private LabelControl countryLabel;
        private TextEdit regionEdit;
        private LabelControl regionLabel;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document listDocument;
        private DevExpress.XtraBars.Docking.DockPanel listPanel;
        private DevExpress.XtraBars.Docking.ControlContainer listContainer;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document gridDocument;
        private DevExpress.XtraBars.Docking.DockPanel gridPanel;
        private DevExpress.XtraBars.Docking.ControlContainer gridContainer;
        private BarButtonItem exportButton2;
        private RibbonPage viewPage;
        private RibbonPageGroup viewGroup;
        /// <summary>
        /// The dialog fields show the DevExpress-styled folder, open and save dialogs. Their
        /// results, such as SelectedPath or FileName, are only meaningful after ShowDialog returns
        /// DialogResult.OK.
        /// </summary>
        private XtraFolderBrowserDialog folderBrowserDialog;
        private DateEdit startDateEdit;
        private XtraScrollableControl scrollPanel;
        private TextEdit eastingEdit;
        private LabelControl keywordLabel;
        private LabelControl dateLabel;
        private TextEdit codeEdit;
        private LabelControl codeLabel;
        private GroupControl filterGroup;
        private TextEdit northingEdit;
        private LabelControl minValueLabel;
        private LabelControl categoryLabel;
        private ComboBoxEdit categoryCombo;
        private LabelControl sortLabel;
        private LabelControl typeLabel;
        private ComboBoxEdit typeCombo;
        private LabelControl statusLabel;
        private LabelControl ownerLabel;
        private TextEdit ownerEdit;
        private ComboBoxEdit sortCombo;
        private LabelControl rangeLabel;
        private LabelControl colorLabel;
        private LabelControl activeLabel;
        private ToggleSwitch activeSwitch;
        private LabelControl visibleLabel;
        private ToggleSwitch optionalEnableSwitch;
        private LabelControl sizeLabel;
        private LabelControl weightLabel;
        private TextEdit optionalEdit;
        private TextEdit sizeEdit;
        private LabelControl notesLabel;
        private GroupControl optionsGroup;
        private RadioGroup modeGroup;
        private TextEdit scaleEdit;
        private LabelControl scaleLabel;
        private LabelControl radiusLabel;
        private LabelControl distanceLabel;
        private TextEdit distanceEdit;
        private LabelControl heightLabel;
        private LabelControl widthLabel;
        private TextEdit widthEdit;
        private LabelControl depthLabel;
        private BarButtonItem printButton;
        private XtraOpenFileDialog openDialog;
        private XtraSaveFileDialog saveDialog;
        private ComboBoxEdit formatCombo;
        private BarButtonItem processBarItem;
        private BarButtonItem closeButton;
        private BarButtonItem helpButton;
        private RibbonPage dataPage;
        /// <summary>
        /// This and resultsGrid are plain Windows Forms DataGridView controls, while most other
        /// editors here are DevExpress controls.
        /// </summary>
        private DataGridView pointsGrid;
        private XtraScrollableControl gridScrollPanel;
        private SimpleButton addButton;
        private SimpleButton removeButton;
        private SimpleButton clearButton2;
        private SimpleButton deleteButton;
        private LabelControl pointCountLabel;
        private LabelControl nameHintLabel;
        private LabelControl latLabel;
        private LabelControl lngLabel;
        private PictureEdit firstPicture;
        private PictureEdit bannerPicture;
        private PictureEdit fifthPreview;
        private SplitContainerControl mainSplitter;
        private XtraTabControl mainTabs;
        private XtraTabPage firstTab;
        private XtraTabPage mapTab;
        private XtraTabPage routeTab;
        private XtraTabPage firstTabPage;
        private PictureEdit firstPreview;
        private XtraScrollableControl contentScroll;
        private LabelControl footerLabel;
        private SimpleButton okButton;
        private XtraTabPage aboutTab;
        private PictureEdit footerPicture;
        private ToolTipController toolTips;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document mapViewDocument;
        private TextEdit sourceEdit;
        private LabelControl sourceLabel;
        private TextEdit longitudeEdit;
        private LabelControl targetLabel;
        private TextEdit latitudeEdit;
        private LabelControl labelCaption;
        private ComboBoxEdit unitCombo;
        private ComboBoxEdit languageCombo;
        private ComboBoxEdit themeCombo;
        private DataGridView resultsGrid;
        private BarButtonItem exportBarItem;
        private BarButtonItem licenseButton;
        private RibbonPageGroup toolsGroup;
        private RibbonPageGroup layersGroup;
        private DevExpress.XtraBars.Docking.DockPanel filterPanel;
        private DevExpress.XtraBars.Docking.DockPanel logPanel;
        private DevExpress.XtraBars.Docking.ControlContainer logContainer;
        private LabelControl logLabel;
        private ComboBoxEdit logLevelCombo;
        private LabelControl zoomLabel;
        private SimpleButton zoomInButton;
        private SimpleButton zoomOutButton;
        private XtraTabPage pointsTab;
        private XtraTabPage settingsTab;
        private PictureEdit previewEdit6;
        private PictureEdit previewEdit7;
        private BarButtonItem saveAsButton;
        private SimpleButton uploadButton;
        private SimpleButton downloadButton;
        private SimpleButton refreshMapButton;
        private SimpleButton cancelButton;
        private SimpleButton applyFilterButton;
        private SimpleButton connectButton;
        private SimpleButton disconnectButton;
        private DevExpress.XtraBars.Docking.DockPanel infoPanel;
        private DevExpress.XtraBars.Docking.ControlContainer infoContainer;
        private ListView fileList;
        private ColumnHeader itemsHeader;
        private SplitContainerControl leftSplitter;
        private SimpleButton loadSelectedButton;
        private TextEdit searchEdit;
        private LabelControl searchLabel;
        private TextEdit pathEdit;
        private SimpleButton browseButton;
        private LabelControl pathLabel;
        private TextEdit commentEdit;
        private ComboBoxEdit filterComboBox;
        private LabelControl priorityLabel;
        private SimpleButton testButton;
        private SimpleButton validateButton;
        private SimpleButton submitButton;
        private LabelControl commentLabel;
        private MemoEdit notesMemo;
        private TextEdit aliasEdit;
        private LabelControl aliasLabel;
        private SimpleButton removeButton2;
        /// <summary>
        /// The MapControl renders its layers in order. In basemapLayer, an ImageLayer draws tiles
        /// obtained from its data provider, here the OpenStreetMap provider that requests tiles
        /// from the public OpenStreetMap tile service. Drawing the tiles therefore needs network
        /// access.
        /// </summary>
        private MapControl mapControl;
        private ImageLayer basemapLayer;
        private OpenStreetMapDataProvider osmProvider;
        private CheckEdit archiveCopyCheck;
        private SplitContainerControl mapSplitter;
        private DropDownButton menuButton;
        private LabelControl mapLabel;
        /// <summary>
        /// Fully qualified as the Windows Forms ComboBox, unlike the DevExpress ComboBoxEdit fields
        /// around it, so its items and events follow the standard Windows Forms API.
        /// </summary>
        private System.Windows.Forms.ComboBox quickCombo;
        private HyperlinkLabelControl websiteLink;
        private VectorItemsLayer itemsLayer;
        private BarButtonItem exitButton;
        /// <summary>
        /// A Windows Forms SplitContainer, whereas the other splitters are DevExpress
        /// SplitContainerControl fields with a different panel API.
        /// </summary>
        private SplitContainer mainSplit;
        private TextEdit titleEdit;
        private LabelControl titleLabel;
        private LabelControl descriptionLabel;
        private ComboBoxEdit regionCombo;
        private LabelControl pointLabel;
        private LabelControl maxLabel;
        private TextEdit lengthEdit;
        private SimpleButton clearButton;
        private ComboBoxEdit filterCombo;
        private TextEdit filterEdit;
        private LabelControl filterLabel;
        private LabelControl limitLabel;
        private ComboBoxEdit limitCombo;
        private LabelControl boundsLabel;
        private ComboBoxEdit boundsCombo;
        private LabelControl unitLabel;
        private ComboBoxEdit scaleCombo;
        private ComboBoxEdit segmentCombo;
        private SimpleButton exportButton;
        private TextEdit endEdit;
        private LabelControl layoutLabel;
        private LabelControl bodyLabel;
        private TextEdit startEdit;
        private XtraScrollableControl bodyScroll;
        private SimpleButton moveUpButton;
        private SimpleButton moveDownButton;
        private XtraScrollableControl sidebarScroll;
        private BarButtonItem pdfViewerButton;
        private RibbonPageGroup mapGroup;
        private GroupControl legendGroup;
        private MemoEdit legendMemo;
        /// <summary>
        /// These are thirteen column fields, eight text box columns and five combo box columns. A
        /// DataGridViewComboBoxColumn cell can only display a value that is present in its Items or
        /// data source. Any other value makes the grid raise its DataError event.
        /// </summary>
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn latColumn;
        private DataGridViewTextBoxColumn lngColumn;
        private DataGridViewTextBoxColumn distanceColumn;
        private DataGridViewTextBoxColumn heightColumn;
        private DataGridViewTextBoxColumn notesColumn;
        private DataGridViewComboBoxColumn typeColumn;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewComboBoxColumn colorColumn;
        private DataGridViewComboBoxColumn iconColumn;
        private DataGridViewComboBoxColumn statusColumn;
        private DataGridViewComboBoxColumn categoryColumn;
        private DataGridViewTextBoxColumn valueColumn;
        private LabelControl noteLabel;
        private TextEdit noteEdit;
        private SimpleButton toGridButton;
        private SimpleButton updateCalloutButton;
        private TextEdit tagEdit;
    }

}

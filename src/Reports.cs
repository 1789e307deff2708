using System.Data;
using DevExpress.XtraReports.UI;

namespace About
{
    // The header every certificate page carries. Labels that the caller fills only when it has a
    // value keep a designer text here; the others start empty.
    public class CertificateReport : XtraReport
    {
        /// <summary>
        /// Public fields rather than properties, so callers set Text or Image on them directly.
        /// Every derived report inherits these seven.
        /// </summary>
        public XRPictureBox xrPictureBoxReportHeaderCompanyLogo = new XRPictureBox();
        public XRPictureBox xrPictureBoxReportHeaderUKAS = new XRPictureBox();
        public XRLabel xrLabelReportHeaderCompanyAddress = new XRLabel { Text = "Company address" };
        public XRLabel xrLabelReportHeaderClientName = new XRLabel { Text = "Client name" };
        public XRLabel xrLabelReportHeaderClientAddress = new XRLabel { Text = "Client address" };
        public XRLabel xrLabelCountry = new XRLabel();
        public XRLabel xrLabelPath = new XRLabel();
    }

    // The main certificate; its pages also list the segment rows.
    public class BaseCertificateReport : CertificateReport
    {
        /// <summary>
        /// Several of these names also appear in DetailedCertificateReport. The two classes are
        /// siblings, so code that fills one does not fill the other.
        /// </summary>
        public XRPictureBox xrPictureBoxReportBodyStaffSignature = new XRPictureBox();
        public XRLabel xrLabelBodyStaffName = new XRLabel { Text = "Staff name" };
        public XRLabel xrLabelBodyStaffPosition = new XRLabel { Text = "Staff position" };
        public XRLabel xrLabelBodyCheckCompleted = new XRLabel();
        public XRLabel xrLabelFilter = new XRLabel();
        public XRLabel xrLabelSearch = new XRLabel();
        public XRLabel xrLabelEmail = new XRLabel();
        public XRLabel xrLabelFormat = new XRLabel();
        public XRLabel xrLabelZip = new XRLabel();
        public XRLabel xrLabelStartDate = new XRLabel();
        public XRLabel xrLabelType = new XRLabel();
        public XRLabel xrLabelCode = new XRLabel();
        public XRLabel xrLabelComment = new XRLabel();
        public XRLabel xrLabelUnit = new XRLabel();
        public XRLabel xrLabelCategory = new XRLabel();
        public XRLabel xrLabelEastingNorthing = new XRLabel();
        public XRPictureBox xrPictureBoxFooter = new XRPictureBox();

        /// <summary>
        /// Each row of segments is one row of the listing. None of the other reports here takes a
        /// data source.
        /// </summary>
        public BaseCertificateReport(DataTable segments)
        {
            DataSource = segments;
        }
    }

    // The archive copy, with the exported map image.
    public class ArchiveCopyReport : CertificateReport
    {
        public XRPictureBox xrPictureBoxMap = new XRPictureBox();
    }

    /// <summary>
    /// These picture boxes are told apart only by their number, so the caller decides which image
    /// goes in which.
    /// </summary>
    public class ChartReport : CertificateReport
    {
        public XRLabel xrLabelTag = new XRLabel();
        public XRPictureBox xrPictureBox1 = new XRPictureBox();
        public XRPictureBox xrPictureBox2 = new XRPictureBox();
        public XRPictureBox xrPictureBox3 = new XRPictureBox();
        public XRPictureBox xrPictureBox4 = new XRPictureBox();
        public XRPictureBox xrPictureBox5 = new XRPictureBox();
        public XRPictureBox xrPictureBox6 = new XRPictureBox();
    }

    public class DetailReport : CertificateReport
    {
        public XRPictureBox xrPictureBox1 = new XRPictureBox();
        public XRPictureBox xrPictureBox2 = new XRPictureBox();
        public XRPictureBox xrPictureBox3 = new XRPictureBox();
        public XRPictureBox xrPictureBox4 = new XRPictureBox();
        /// <summary>
        /// Only the fourth photo has a caption label, and it reads "Photo 4" until it is set.
        /// </summary>
        public XRLabel xrLabelPhoto4Description = new XRLabel { Text = "Photo 4" };
    }

    /// <summary>
    /// Has the same header as CertificateReport but no segment table, since it has no constructor
    /// taking a DataTable.
    /// </summary>
    public class DetailedCertificateReport : CertificateReport
    {
        public XRLabel xrLabelEmail = new XRLabel();
        public XRLabel xrLabelZip = new XRLabel();
        public XRLabel xrLabelRegion = new XRLabel();
        public XRLabel xrLabelWebsite = new XRLabel();
        public XRLabel xrLabelComment = new XRLabel();
        public XRLabel xrLabelStartDate = new XRLabel();
        public XRLabel xrLabelFormat = new XRLabel();
        public XRLabel xrLabelUnit = new XRLabel();
        public XRLabel xrLabelType = new XRLabel();
        public XRLabel xrLabelCategory = new XRLabel();
        public XRLabel xrLabelCode = new XRLabel();
        public XRLabel xrLabelEastingNorthing = new XRLabel();
        public XRLabel xrLabelSource = new XRLabel();
        public XRLabel xrLabelOwner = new XRLabel();
        public XRLabel xrLabelLanguage = new XRLabel();
        public XRLabel xrLabelSort = new XRLabel();
        public XRLabel xrLabelLogLevel = new XRLabel();
        public XRLabel xrLabelOptionalEnabled = new XRLabel();
        /// <summary>
        /// Optional and Size keep a designer text. The other labels here start empty.
        /// </summary>
        public XRLabel xrLabelOptional = new XRLabel { Text = "Optional" };
        public XRLabel xrLabelActive = new XRLabel();
        public XRLabel xrLabelSize = new XRLabel { Text = "Size" };
        public XRLabel xrLabelMode1 = new XRLabel();
        public XRLabel xrLabelMode2 = new XRLabel();
        public XRLabel xrLabelMode3 = new XRLabel();
        public XRLabel xrLabelMode4 = new XRLabel();
        public XRLabel xrLabelWidth = new XRLabel();
        public XRLabel xrLabelDistance = new XRLabel();
        public XRLabel xrLabelTheme = new XRLabel();
        public XRLabel xrLabelScale = new XRLabel();
    }
}

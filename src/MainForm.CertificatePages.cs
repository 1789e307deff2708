using DevExpress.XtraReports;

namespace About
{
    // The page merges that PrintCertificateItemClick passes to ModifyDocument.
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void AddBaseCertificatePages(IDocumentModifier document)
        {
            document.AddPages(baseCertificateReport.Pages);
        }

        private void AddChartPages(IDocumentModifier document)
        {
            document.AddPages(chartReport.Pages);
        }

        private void AddDetailPages(IDocumentModifier document)
        {
            document.AddPages(detailReport.Pages);
        }

        private void AddArchiveCopyPages(IDocumentModifier document)
        {
            document.AddPages(archiveCopyReport.Pages);
        }
    }
}

using DevExpress.XtraReports;

namespace About
{
    // The page merges that PrintCertificateItemClick passes to ModifyDocument. The caller uses two
    // names for each of two merges, so both names are kept.
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ModifySalesPages(IDocumentModifier document)
        {
            document.AddPages(reportSettings.Pages);
        }

        private void ApplySalesPages(IDocumentModifier document)
        {
            ModifySalesPages(document);
        }

        private void AddChartPages(IDocumentModifier document)
        {
            document.AddPages(chartReport.Pages);
        }

        private void AddDetailPages(IDocumentModifier document)
        {
            document.AddPages(detailReport.Pages);
        }

        private void AddSummaryPages(IDocumentModifier document)
        {
            document.AddPages(filterBuilder.Pages);
        }

        private void ApplySummaryPages(IDocumentModifier document)
        {
            AddSummaryPages(document);
        }
    }
}

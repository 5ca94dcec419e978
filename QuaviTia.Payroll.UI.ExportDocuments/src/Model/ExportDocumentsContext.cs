/*
 * Holds what the online documents screens read: the HR portal address template, the sign-in
 * context and the environment, which starts as PROD.
 */
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.SolviVan;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.Model
{
    public class ExportDocumentsContext : IExportDocumentsContext
    {
        public string HRPortalUrl { get; set; }

        public ISolviVanContext SolviVanContext { get; set; }

        public EnvironmentType Environment { get; set; } = EnvironmentType.PROD;
    }
}

using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    /// <summary>
    /// The export documents context
    /// </summary>
    public interface IExportDocumentsContext
    {
        /// <summary>
        /// The environment to pass to Sage HR
        /// </summary>
        EnvironmentType Environment { get; set; }

        /// <summary>
        /// The sage hr portal url
        /// </summary>
        string HRPortalUrl { get; set; }

        /// <summary>
        /// The solviVan context.
        /// </summary>
        ISolviVanContext SolviVanContext { get; set; }
    }
}

/*
 * Lists the five environment values an export documents context carries.
 */
namespace QuaviTia.Payroll.UI.ExportDocuments
{
    public enum EnvironmentType
    {
        DEV,
        QA,
        QB,
        PP,
        PROD
    }
}

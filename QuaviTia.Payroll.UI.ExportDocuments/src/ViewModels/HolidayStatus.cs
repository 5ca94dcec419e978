/*
 * Three holiday states; Hide is value 0, so it is the default.
 */
namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    public enum HolidayStatus
    { 
        Hide, 
        Show, 
        Unavailable 
    }
}

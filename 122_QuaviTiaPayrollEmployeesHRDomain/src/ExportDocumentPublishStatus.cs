using System.ComponentModel;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The members start at 1, so the default value 0 is neither Pending nor Published.
    /// </summary>
    public enum ExportDocumentPublishStatus
    {
        [Description("Pending")]
        PENDING = 1,

        [Description("Published")]
        PUBLISHED = 2
    }
}

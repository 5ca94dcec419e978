using System;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces
{
    /// <summary>
    /// One uploaded document, keyed by ItemId and tied to an employment.
    /// </summary>
    public interface IIdCacheEntry
    {
        string EmploymentId { get; set; }

        DateTime? ProcessDate { get; set; }

        string ItemId { get; set; }
    }
}

/*
 * Links an employment id to an item id, with an optional process date.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    public interface IIdCacheEntry
    {
        string EmploymentId { get; set; }
        DateTime? ProcessDate { get; set; }
        string ItemId { get; set; }
    }
}

/*
 * Defines the plain record the id cache stores: the employment it belongs to, a process date and
 * the cached item's id. It implements the IIdCacheEntry interface.
 */
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;

namespace QuaviTia.Payroll.Employees.HR.Persistence.IdCache
{
    public class IdCacheEntry : IIdCacheEntry
    {
        public IdCacheEntry() { }

        /// <summary>
        /// Copy constructor. It turns any IIdCacheEntry into this concrete type so that LiteDB can
        /// store and map it.
        /// </summary>
        public IdCacheEntry(IIdCacheEntry entry)
        {
            EmploymentId = entry.EmploymentId;
            ProcessDate = entry.ProcessDate;
            ItemId = entry.ItemId;
        }

        public string EmploymentId { get; set; }
        public DateTime? ProcessDate { get; set; }
        public string ItemId { get; set; }
    }
}

/*
 * Cache record tying a document's ItemId, which LiteDB uses as the document key, to an employment
 * id and process date; the copy constructor turns any IIdCacheEntry into this concrete type.
 */
using LiteDB;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.IdCache
{
    public class IdCacheEntry : IIdCacheEntry
    {
        public IdCacheEntry()
        {
        }

        public IdCacheEntry(IIdCacheEntry entry)
        {
            EmploymentId = entry.EmploymentId;
            ProcessDate = entry.ProcessDate;
            ItemId = entry.ItemId;
        }

        public string EmploymentId { get; set; }

        public DateTime? ProcessDate { get; set; }

        [BsonId]
        public string ItemId { get; set; }
    }
}

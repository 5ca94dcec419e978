using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces
{
    /// <summary>
    /// A cache of the documents uploaded to the online service, one collection per document kind.
    /// </summary>
    public interface IServiceCacheProvider : IDisposable
    {
        IResult<IList<IIdCacheEntry>> GetAll(CollectionsDefined collection);

        /// <summary>
        /// The entry with this item id; no data when there is none.
        /// </summary>
        IResult<IIdCacheEntry> GetExistingItem(CollectionsDefined collection, string Id);

        /// <summary>
        /// Adds an entry; an item id already held is left as it is.
        /// </summary>
        IResult InsertItem(CollectionsDefined collection, IIdCacheEntry item);

        IResult<bool> DeleteItem(CollectionsDefined collection, IIdCacheEntry item);

        IResult<bool> DoesCacheExist(CollectionsDefined collection);
    }
}

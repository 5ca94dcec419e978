using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// An interface for a cache used to store items from the download of online documents on a per employment basis
    /// </summary>
    public interface IServiceCacheProvider : IDisposable
    {
        /// <summary>
        /// Return all items from a specified cache
        /// </summary>
        IResult<IList<IIdCacheEntry>> GetAll(CollectionsDefined collection);

        /// <summary>
        /// Returns any item that matches the inputs, or null
        /// </summary>
        IResult<IIdCacheEntry> GetExistingItem(CollectionsDefined collection, string Id);

        /// <summary>
        /// Insert a new item, duplicates are not allowed
        /// </summary>
        IResult InsertItem(CollectionsDefined collection, IIdCacheEntry item);

        /// <summary>
        /// Delete an item from the specified collection
        /// </summary>
        IResult<bool> DeleteItem(CollectionsDefined collection, IIdCacheEntry item);

        /// <summary>
        /// Does this collection exist in the cache
        /// </summary>
        IResult<bool> DoesCacheExist(CollectionsDefined collection);
    }
}

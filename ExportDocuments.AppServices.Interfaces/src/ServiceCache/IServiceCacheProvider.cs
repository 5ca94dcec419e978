using System;
using System.Collections.Generic;
using ExportDocuments.AppServices.Interfaces.Enums;

namespace ExportDocuments.AppServices.Interfaces.ServiceCache
{
    /// <summary>
    /// Enums for the collections handled by the service 
    /// </summary>
    public enum CollectionsDefined
    {
        /// <summary>
        /// The payslips collection.
        /// </summary>
        Payslips,
        /// <summary>
        /// P60s gets the implicit value 1. Inserting a member before it would shift that value.
        /// </summary>
        P60s
    }

    /// <summary>
    /// interface for cache entry objects used to save the submitted records ids.
    /// </summary>
    public interface IIdCacheEntry
    {
        /// <summary>
        /// The employee reference.
        /// </summary>
        string EmploymentId
        {
            // Every entry records the employment it belongs to, so sent items can be grouped per
            // employee.
            get;
            set;
        }

        /// <summary>
		/// The process date - the date the file was uploaded.
		/// </summary>
		DateTime? ProcessDate
        {
            // Nullable: an entry can exist without a recorded upload date.
            get;
            set;
        }

        /// <summary>
        /// The item id.
        /// </summary>
        string ItemId
        {
            // Matches IUploadInsertItem.Id, which is the key used to check whether an item was
            // already sent.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for the service submitted records cache
    /// </summary>
    public interface IServiceCacheProvider : IDisposable
    {
        /// <summary>
        /// Checks the cache is created
        /// </summary>
        /// <param name="collection"></param>
        SDK.API.Interfaces.IResult<bool> DoesCacheExist(CollectionsDefined collection);

        /// <summary>
        /// Returns the collection
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        SDK.API.Interfaces.IResult<IList<IIdCacheEntry>> GetAll(CollectionsDefined collection);

        /// <summary>
        /// Returns the item for a specific result Id
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        SDK.API.Interfaces.IResult<IIdCacheEntry> GetExistingItem(CollectionsDefined collection, string Id);

        /// <summary>
        /// Inserts a new item in the cache
        /// </summary>
        /// <param name="item">The item to insert</param>
        SDK.API.Interfaces.IResult InsertItem(CollectionsDefined collection, IIdCacheEntry item);

        /// <summary>
        /// Deletes an item in the cache
        /// </summary>
        /// <param name="item">The item to delete</param>
        SDK.API.Interfaces.IResult<bool> DeleteItem(CollectionsDefined collection, IIdCacheEntry item);
    }
}

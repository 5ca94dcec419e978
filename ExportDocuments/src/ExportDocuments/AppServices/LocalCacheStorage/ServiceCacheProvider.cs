/*
 * Keeps a local LiteDB store of ID cache entries in two named collections, one for payslips and
 * one for P60s, chosen by the CollectionsDefined value each public method takes. The folder
 * constructor only records the path, and the database file is opened on first use of Database. The
 * internal parameterless constructor backs the store with an in-memory stream instead. Each
 * construction registers a global BSON mapping so the interface type is written and read back as
 * the concrete IdCacheEntry. Every public method runs its work in a try block and reports an
 * exception as an Error validation on the returned result rather than throwing.
 */
using ExportDocuments.AppServices.Interfaces.ServiceCache;
using LiteDB;
using SDK.API.Interfaces;
using SDK.AppServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Windows;

namespace ExportDocuments.AppServices.LocalCacheStorage
{
    /// <summary>
    /// Concrete form of a cache entry that LiteDB can build and store, used wherever an
    /// IIdCacheEntry is persisted.
    /// </summary>
    public class IdCacheEntry : IIdCacheEntry
    {
        public IdCacheEntry()
        {
        }
        /// <summary>
        /// Copies the three values from any IIdCacheEntry, so an entry of another type can be
        /// stored as this mapped class; a null entry throws NullReferenceException.
        /// </summary>
        public IdCacheEntry(IIdCacheEntry entry)
        {
            EmploymentId = entry.EmploymentId;
            ProcessDate = entry.ProcessDate;
            ItemId = entry.ItemId;
        }
        public string EmploymentId { get; set; }
        public DateTime? ProcessDate { get; set; }
        /// <summary>
        /// Marks ItemId as the document _id, so it is the unique key within a collection and
        /// lookups or deletes by ItemId can match at most one document.
        /// </summary>
        [BsonId]
        public string ItemId { get; set; }
    }

    internal class ServiceCacheProvider : IServiceCacheProvider, IDisposable
    {
        /// <summary>
        /// Collection names inside the single database file; the payslip and P60 caches are kept
        /// apart only by these names.
        /// </summary>
        private struct Collections
        {
            internal static readonly string Payslips = "payslips";
            internal static readonly string P60s = "p60s";
        }
        /// <summary>
        /// Stays null when built by the parameterless constructor, which sets _database directly,
        /// so the lazy getter never reads the path.
        /// </summary>
        private readonly string _folderPath;
        /// <summary>
        /// Created lazily by Database or eagerly by the in-memory constructor; Dispose releases it
        /// only if it was ever created.
        /// </summary>
        LiteDatabase _database;

        public ServiceCacheProvider(string folderPath)
        {
            // An empty string is rejected as well, even though the exception type is
            // ArgumentNullException.
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ArgumentNullException("folderPath", "The database folder path cannot be null.");
            }
            // CreateDirectory also makes any missing parent folders, so a nested path works on
            // first run.
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            _folderPath = folderPath;
            SetupBsonSerialisation();
        }
        /// <summary>
        /// In-memory store: nothing is written to disk, and the data lasts only as long as this
        /// instance and its stream.
        /// </summary>
        internal ServiceCacheProvider()
        {
            _database = new LiteDatabase(new MemoryStream());
            SetupBsonSerialisation();
        }
        private void SetupBsonSerialisation()
        {
            // Registers on the process-wide BsonMapper.Global, so every provider instance repeats
            // the same registration; serialising copies any IIdCacheEntry into a new IdCacheEntry
            // before converting it, and deserialising always yields an IdCacheEntry.
            BsonMapper.Global.RegisterType
            (
                typeof(IIdCacheEntry),
                serialize: (x) => BsonMapper.Global.ToDocument(new IdCacheEntry(x as IIdCacheEntry)),
                deserialize: (x) => BsonMapper.Global.ToObject<IdCacheEntry>(x.AsDocument)
            );
        }
        internal string GenerateConnectionString(string folderPath)
        {
            var databasePath = Path.Combine(folderPath, "ServiceCache.db");
            // The file is always ServiceCache.db inside the given folder, for example a folder
            // Cache gives Cache\ServiceCache.db; Connection=Shared has LiteDB lock and open the
            // file per operation so other processes can use it, and Upgrade=true lets it convert
            // an older datafile format.
            return $"Filename={ databasePath };Password={ Password };Upgrade=true;Connection=Shared";
        }
        internal LiteDatabase Database
        {
            get
            {
                // The first access opens or creates the file from the stored folder path; later
                // calls reuse the same instance.
                if (_database == null)
                {
                    _database = new LiteDatabase(GenerateConnectionString(_folderPath));
                }
                return _database;
            }
        }
        /// <summary>
        /// Passed as the file's encryption password in the connection string, so an existing cache
        /// file can be reopened only with this same value.
        /// </summary>
        internal string Password => "<database-password>";
        /// <summary>
        /// Copies the characters one by one into a new SecureString; null or empty input gives an
        /// empty SecureString.
        /// </summary>
        internal SecureString StringToSecureString(string value)
        {
            SecureString secureString = new SecureString();
            if (!string.IsNullOrEmpty(value))
            {
                foreach (char c in value)
                {
                    secureString.AppendChar(c);
                }
            }
            return secureString;
        }

#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// Each access fetches the collection from Database, so reading either property also
        /// triggers the lazy opening of the file.
        /// </summary>
        internal ILiteCollection<IdCacheEntry> Payslips => Database.GetCollection<IdCacheEntry>(Collections.Payslips);
        internal ILiteCollection<IdCacheEntry> P60s => Database.GetCollection<IdCacheEntry>(Collections.P60s);
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore IDE0079 // Remove unnecessary suppression

        /// <summary>
        /// Only P60s selects the P60 collection; every other CollectionsDefined value falls through
        /// to payslips.
        /// </summary>
        internal ILiteCollection<IdCacheEntry> GetCollection(CollectionsDefined collection)
        {
            if (collection == CollectionsDefined.P60s)
            {
                return P60s;
            }
            return Payslips;
        }

        /// <summary>
        /// Reports whether the chosen collection exists in the database, using the same
        /// P60s-or-payslips rule as GetCollection; on an exception Data is left unset and the
        /// message goes into Validation.
        /// </summary>
        public IResult<bool> DoesCacheExist(CollectionsDefined collection)
        {
            var result = new Result<bool>();
            try
            {
                if (collection == CollectionsDefined.P60s)
                {
                    result.Data = Database.CollectionExists(Collections.P60s);
                }
                else
                {
                    result.Data = Database.CollectionExists(Collections.Payslips);
                }
            }
            catch (Exception e)
            {
                result.Validation.Add(new SDK.AppServices.ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = e.Message,
                });
            }
            return result;
        }

        public IResult<IList<IIdCacheEntry>> GetAll(CollectionsDefined collection)
        {
            var result = new Result<IList<IIdCacheEntry>>();
            try
            {
                var col = GetCollection(collection);
                // The FindAll results are copied into a new list, so the caller gets a filled
                // snapshot rather than a lazy query.
                result.Data = new List<IIdCacheEntry>(col.FindAll());
            }
            catch (Exception e)
            {
                result.Validation.Add(new SDK.AppServices.ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = e.Message,
                });
            }
            return result;
        }

        /// <summary>
        /// Looks up one entry by its key; Data is null when no entry has that ItemId.
        /// </summary>
        public IResult<IIdCacheEntry> GetExistingItem(CollectionsDefined collection, string Id)
        {
            var result = new Result<IIdCacheEntry>();
            try
            {
                var col = GetCollection(collection);
#pragma warning disable IDE0200 // Remove unnecessary lambda expression
#pragma warning disable CA1310 // Specify StringComparison for correctness
                result.Data = col.FindOne(e => e.ItemId == Id);
#pragma warning restore CA1310 // Specify StringComparison for correctness
#pragma warning restore IDE0200 // Remove unnecessary lambda expression
            }
            catch (Exception e)
            {
                result.Validation.Add(new SDK.AppServices.ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = e.Message,
                });
            }
            return result;
        }

        /// <summary>
        /// Adds the entry only if no entry with the same ItemId exists, so an existing entry is
        /// never replaced and a repeat insert is ignored without error; the returned result carries
        /// no data, only validation on failure.
        /// </summary>
        public IResult InsertItem(CollectionsDefined collection, IIdCacheEntry item)
        {
            var result = new Result<bool>();
            try
            {
                var col = GetCollection(collection);
#pragma warning disable IDE0200 // Remove unnecessary lambda expression
#pragma warning disable CA1310 // Specify StringComparison for correctness
                var existing = col.FindOne(e => e.ItemId == item.ItemId);
#pragma warning restore CA1310 // Specify StringComparison for correctness
#pragma warning restore IDE0200 // Remove unnecessary lambda expression
                if (existing == null)
                {
                    // Stores a copy converted to IdCacheEntry; after the check above, no entry
                    // with this key exists, so the upsert adds a new one.
                    col.Upsert(new IdCacheEntry(item));
                }
            }
            catch (Exception e)
            {
                result.Validation.Add(new SDK.AppServices.ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = e.Message,
                });
            }
            return result;
        }

        /// <summary>
        /// Deletes by ItemId and reports true only when exactly one document was removed; with no
        /// match DeleteMany returns 0 and Data is false.
        /// </summary>
        public IResult<bool> DeleteItem(CollectionsDefined collection, IIdCacheEntry item)
        {
            var result = new Result<bool>();
            try
            {
                var col = GetCollection(collection);
#pragma warning disable IDE0200 // Remove unnecessary lambda expression
                result.Data = col.DeleteMany(d => d.ItemId == item.ItemId) == 1;
#pragma warning restore IDE0200 // Remove unnecessary lambda expression
            }
            catch (Exception e)
            {
                result.Validation.Add(new SDK.AppServices.ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = e.Message,
                });
            }
            return result;
        }

        #region IDisposable Support

        private bool disposedValue;

        /// <summary>
        /// The disposedValue flag turns repeated calls into no-ops, and the database is released
        /// only when disposing is true, which is the path Dispose() takes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (_database != null)
                        _database.Dispose();
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}

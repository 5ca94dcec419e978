/*
 * Wraps a password-protected LiteDB file, or an in-memory database, holding two collections of
 * IdCacheEntry keyed by ItemId. The file-backed constructor only ensures the folder exists. The
 * Database property opens the database lazily on first collection access, and Dispose closes it.
 * Each public operation catches exceptions and returns them in an IResult instead of throwing,
 * with Succeeded set only once the work completes.
 */
using LiteDB;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.IdCache
{
    internal class ServiceCacheProvider : IServiceCacheProvider, IDisposable
    {
        private readonly string _folderPath;
        private LiteDatabase _database;
        private bool _disposedValue;

        public ServiceCacheProvider(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ArgumentNullException(nameof(folderPath), "The database folder path cannot be null.");
            }

            // Creating the folder here lets the lazy open in Database create ServiceCache.db
            // without a missing-directory error.
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            _folderPath = folderPath;

            SetupBsonSerialisation();
        }

        /// <summary>
        /// In-memory variant: _database is set at once, so Database never builds a connection
        /// string and _folderPath stays null.
        /// </summary>
        internal ServiceCacheProvider()
        {
            _database = new LiteDatabase(new MemoryStream());
            SetupBsonSerialisation();
        }

        private static void SetupBsonSerialisation()
        {
            // Registered on the global mapper at every construction, so interface-typed values are
            // written as an IdCacheEntry document and read back as IdCacheEntry.
            BsonMapper.Global.RegisterType(typeof(IIdCacheEntry),
                serialize: (x) => BsonMapper.Global.ToDocument(new IdCacheEntry(x as IIdCacheEntry)),
                deserialize: (x) => BsonMapper.Global.ToObject<IdCacheEntry>(x.AsDocument));
        }

        internal string GenerateConnectionString(string folderPath)
        {
            string fullPath = Path.Combine(folderPath, "ServiceCache.db");
            // Shared connection mode lets several LiteDatabase instances open the same file, which
            // matches the one-provider-per-call use in IdCacheOperations. Upgrade=true lets LiteDB
            // open a file stored in an older format.
            return $"Filename={fullPath};Password={Password};Upgrade=true;Connection=Shared";
        }

        internal LiteDatabase Database
        {
            get
            {
                if (_database is null)
                {
                    _database = new LiteDatabase(GenerateConnectionString(_folderPath));
                }
                return _database;
            }
        }

        internal string Password => "CACHE_DATABASE_PASSWORD_PLACEHOLDER";

        internal static SecureString StringToSecureString(string value)
        {
            SecureString result = new SecureString();
            // Null or empty input yields an empty SecureString rather than an exception.
            if (!string.IsNullOrEmpty(value))
            {
                foreach (char c in value)
                {
                    result.AppendChar(c);
                }
            }
            return result;
        }

        internal ILiteCollection<IdCacheEntry> Payslips => Database.GetCollection<IdCacheEntry>(Collections.Payslips);
        internal ILiteCollection<IdCacheEntry> P60s => Database.GetCollection<IdCacheEntry>(Collections.P60s);

        internal ILiteCollection<IdCacheEntry> GetCollection(CollectionsDefined collection)
        {
            // Any value other than P60s selects the payslips collection.
            return collection == CollectionsDefined.P60s ? P60s : Payslips;
        }

        public IResult<IList<IIdCacheEntry>> GetAll(CollectionsDefined collection)
        {
            var result = new Result<IList<IIdCacheEntry>>();
            try
            {
                var cacheCollection = GetCollection(collection);
                result.Data = new List<IIdCacheEntry>(cacheCollection.FindAll());
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                result.ToFailure(ex.Message);
            }
            return result;
        }

        public IResult<IIdCacheEntry> GetExistingItem(CollectionsDefined collection, string Id)
        {
            var result = new Result<IIdCacheEntry>();
            try
            {
                var cacheCollection = GetCollection(collection);
                // FindOne returns null when nothing matches, and that null becomes Data while
                // Succeeded is still true.
                result.Data = cacheCollection.FindOne(e => e.ItemId == Id); ;
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                result.ToFailure(ex.Message);
            }
            return result;
        }

        public IResult InsertItem(CollectionsDefined collection, IIdCacheEntry item)
        {
            var result = new Result<bool>();
            try
            {
                var cacheCollection = GetCollection(collection);

                var entry = cacheCollection.FindOne(e => e.ItemId == item.ItemId);

                // Existing entries are left as they are, so a duplicate ItemId is reported as
                // success without being written. Since ItemId is the document key, Upsert writes
                // or replaces by that id.
                if (entry is null)
                    cacheCollection.Upsert(new IdCacheEntry(item));

                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                result.ToFailure(ex.Message);
            }
            return result;
        }

        public IResult<bool> DeleteItem(CollectionsDefined collection, IIdCacheEntry item)
        {
            var result = new Result<bool>();
            try
            {
                var cacheCollection = GetCollection(collection);
                // Data is true only when exactly one document was removed; zero matches gives
                // false while Succeeded is true.
                result.Data = cacheCollection.DeleteMany(d => d.ItemId == item.ItemId) == 1;
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                result.ToFailure(ex.Message);
            }
            return result;
        }

        public IResult<bool> DoesCacheExist(CollectionsDefined collection)
        {
            var result = new Result<bool>();
            try
            {
                if (collection == CollectionsDefined.P60s)
                    result.Data = Database.CollectionExists(Collections.P60s);
                else
                    result.Data = Database.CollectionExists(Collections.Payslips);

                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                // This sets Messages directly rather than calling ToFailure, so Succeeded and Data
                // both remain false.
                result.Messages = new List<string> { ex.Message };
            }
            return result;
        }

        #region IDisposable Support

        /// <summary>
        /// Only disposes the database if it was actually opened; the flag makes repeated Dispose
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _database?.Dispose();
                }

                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        private struct Collections
        {
            /// <summary>
            /// LiteDB collection names shared by the collection properties and DoesCacheExist.
            /// </summary>
            internal static readonly string Payslips = "payslips";
            internal static readonly string P60s = "p60s";
        }
    }
}

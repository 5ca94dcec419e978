/*
 * Wraps a LiteDB database of IdCacheEntry records that is split into a payslip collection and a
 * P60 collection. The database lives either in a password-protected file under a given folder or
 * in memory. The file database opens lazily through the Database property. Each operation picks
 * its collection through GetCollection, runs inside a try/catch, and reports either its data or
 * the exception message through a Result instead of throwing. Disposing closes the database only
 * if it was opened.
 */
using LiteDB;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuaviTia.Payroll.Employees.HR.Persistence.IdCache
{
    internal class ServiceCacheProvider : IServiceCacheProvider, IDisposable
    {
        /// <summary>
        /// Collection names inside the LiteDB file. Changing them would hide entries that were
        /// stored under the old names.
        /// </summary>
        private struct Collections
        {
            internal static readonly string Payslips = "payslips";
            internal static readonly string P60s = "p60s";
        }

        private readonly string _folderPath;
        /// <summary>
        /// Stays null for the file-based provider until Database is first read. The memory
        /// constructor sets it at once.
        /// </summary>
        private LiteDatabase _database;
        private bool _disposedValue;

        /// <summary>
        /// Initializes a new instance of a file based provider.
        /// </summary>
        /// <param name="folderPath">The folder holding the cache database.</param>
        public ServiceCacheProvider(string folderPath)
        {
            // An empty path is rejected the same way as null. A missing folder is created, so the
            // database file can be created inside it later.
            if (string.IsNullOrEmpty(folderPath))
            {
                throw new ArgumentNullException(nameof(folderPath), "The database folder path cannot be null.");
            }
            if (!Directory.Exists(folderPath))
            {
               Directory.CreateDirectory(folderPath);
            }
            _folderPath = folderPath;

            SetupBsonSerialisation();
        }

        /// <summary>
        /// Initializes a new instance of a memory based provider.
        /// </summary>
        internal ServiceCacheProvider()
        {
            // The in-memory database holds its contents only while this instance lives.
            // _folderPath stays null and is never used.
            _database = new LiteDatabase(new MemoryStream());
            SetupBsonSerialisation();
        }

        /// <summary>
        /// Sets up custom serialisation. Used here as we to not want to serialise/deserialise
        /// a concrete type.
        /// </summary>
        private static void SetupBsonSerialisation()
        {
            // This registers on BsonMapper.Global, so it affects every LiteDB mapping of
            // IIdCacheEntry in the process. Values are written by copying into IdCacheEntry and
            // are always read back as IdCacheEntry.
            BsonMapper.Global.RegisterType(
                typeof(IIdCacheEntry),
                (x) => BsonMapper.Global.ToDocument(new IdCacheEntry(x as IIdCacheEntry)),
                (x) => BsonMapper.Global.ToObject<IdCacheEntry>(x.AsDocument)
            );
        }

        /// <summary>
        /// Gets the path to the cache.
        /// </summary>
        internal string GetDbPath(string folderPath)
        {
            string dbPath = Path.Combine(folderPath, $"ServiceIDCache.db");
            return dbPath;
        }

        /// <summary>
        /// Generates the connection string used by LiteDB to access the database.
        /// </summary>
        /// <param name="folderPath">Base path of the database.</param>
        internal string GenerateConnectionString(string folderPath)
        {
            // Shared connection mode lets several providers open the same file. Upgrade=true lets
            // LiteDB open a file written in an older format. The file is encrypted with the
            // Password property.
            return $@"Filename={GetDbPath(folderPath)};Password={Password};Upgrade=true;Connection=Shared";
        }

        /// <summary>
        /// Provides access to the LiteDB instance.
        /// </summary>
        internal LiteDatabase Database
        {
            get
            {
                if (_database == null)
                {
                    // This first access opens or creates ServiceIDCache.db in the folder given to
                    // the constructor.
                    _database = new LiteDatabase(GenerateConnectionString(_folderPath));
                }
                return _database;
            }
        }

        internal string Password => "CACHE_PASSWORD_PLACEHOLDER";

        internal ILiteCollection<IdCacheEntry> Payslips
        {
            get
            {
                // With BsonAutoId.ObjectId, LiteDB generates the _id of each record, because
                // IdCacheEntry has no id property of its own.
                return Database.GetCollection<IdCacheEntry>(Collections.Payslips, BsonAutoId.ObjectId);
            }
        }

        internal ILiteCollection<IdCacheEntry> P60s
        {
            get
            {
                return Database.GetCollection<IdCacheEntry>(Collections.P60s, BsonAutoId.ObjectId);
            }
        }

        internal ILiteCollection<IdCacheEntry> GetCollection(CollectionsDefined collection)
        {
            switch (collection)
            {
                case CollectionsDefined.P60s:
                    return P60s;
                // Any value other than P60s, including values that are not defined, falls back to
                // the payslip collection.
                default:
                    return Payslips;
            }
        }

        public IResult<IList<IIdCacheEntry>> GetAll(CollectionsDefined collection)
        {
            var result = new Result<IList<IIdCacheEntry>>();

            try
            {
                var collI = GetCollection(collection);

                // FindAll is read out fully into a list, so the result does not depend on the
                // database staying open.
                result.Data = new List<IIdCacheEntry>(collI.FindAll());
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
                var collI =  GetCollection(collection);

                // FindOne returns null when no entry matches. The caller still sees Succeeded as
                // true, with null Data.
                result.Data = collI.FindOne(e =>
                                                    e.ItemId == Id);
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
                var collI = GetCollection(collection);
                // ItemId acts as the unique key. An existing match means nothing is written, and
                // the call still reports success.
                var entry = collI.FindOne(e =>
                                                    e.ItemId == item.ItemId);
                if (entry == null)
                {
                    // The item is copied into the concrete type before the upsert, whatever
                    // IIdCacheEntry implementation the caller passed in.
                    collI.Upsert(new IdCacheEntry(item));
                }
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
                var collI = GetCollection(collection);
                // Every entry with the ItemId is removed. Data is true only when exactly one was
                // removed, so zero or several matches give false.
                result.Data = collI.DeleteMany(e => e.ItemId == item.ItemId) == 1;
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
                // Reading Database here opens the file-based database if it is not open yet.
                if (collection == CollectionsDefined.P60s)
                    result.Data = Database.CollectionExists(Collections.P60s);
                else
                    result.Data = Database.CollectionExists(Collections.Payslips);
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Only the message is recorded here. Succeeded is left unset, and callers such as
                // DoesP60CacheExist treat that as false.
                result.Messages = new List<string>() { ex.Message };
            }

            return result;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // A database that was never opened is null here, so disposing an unused file
                    // provider touches nothing.
                    _database?.Dispose();
                }
                _disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }
}

/*
 * Stores and looks up payslip and P60 ids in a LiteDB cache kept beside the session database's
 * folder. Each public method opens its own ServiceCacheProvider and disposes it on return, so
 * nothing stays open between calls. The batch methods reuse one provider for all their items, and
 * lookups match on ItemId alone.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.IdCache
{
    public class IdCacheOperations : IIdCacheOperations
    {
        /// <summary>
        /// Path of the session database, used only to derive the cache folder in DataPath.
        /// </summary>
        private readonly string _databaseLocation;

        public IdCacheOperations(ISessionSettings sessionSettings)
        {
            _databaseLocation = sessionSettings.DatabasePath;
        }

        public bool IsPayslipInCache(string Id)
        {
            using var cacheProvider = new ServiceCacheProvider(CacheDataPath());
            var collection = CollectionsDefined.Payslips;
            var data = cacheProvider.GetExistingItem(collection, Id);

            // Data is empty when no entry matches, so an absent id gives false.
            if (data.Data is not null && data.Data.ItemId == Id)
                return true;

            return false;
        }

        private void AddPayslipToCache(IServiceCacheProvider cacheProvider, OnlinePayslip payslip)
        {
            var collection = CollectionsDefined.Payslips;

            // InsertItem skips the write when an entry with this ItemId is already stored, so
            // adding a payslip again keeps the first EmploymentId and ProcessDate.
            IdCacheEntry entry = new IdCacheEntry
            {
                EmploymentId = payslip.EmploymentId.ToString("D"),
                ItemId = payslip.Id,
                ProcessDate = payslip.ProcessDate,
            };
            cacheProvider.InsertItem(collection, entry);
        }

        public void AddPayslipToCache(OnlinePayslip payslip)
        {
            using var cacheProvider = new ServiceCacheProvider(CacheDataPath());
            AddPayslipToCache(cacheProvider, payslip);
        }

        public void AddPayslipsToCache(IEnumerable<OnlinePayslip> payslips)
        {
            using var cacheProvider = new ServiceCacheProvider(CacheDataPath());
            foreach (var item in payslips)
            {
                AddPayslipToCache(cacheProvider, item);
            }
        }

        public bool IsP60InCache(string Id)
        {
            using var cacheProvider = new ServiceCacheProvider(CacheDataPath());
            var collection = CollectionsDefined.P60s;
            var data = cacheProvider.GetExistingItem(collection, Id);

            if (data.Data is not null && data.Data.ItemId == Id)
                return true;

            return false;
        }

        public void AddP60ToCache(IServiceCacheProvider cacheProvider, OnlineP60 p60)
        {
            var collection = CollectionsDefined.P60s;

            // P60s carry no process date, so one is built as day 5 of month 4 of the YearEnd year,
            // with YearEnd cast to short first.
            var processDate = new System.DateTime((short)p60?.YearEnd!, 4, 5);

            IdCacheEntry entry = new IdCacheEntry
            {
                EmploymentId = p60.EmploymentId.ToString("D"),
                ItemId = p60.Id,
                ProcessDate = processDate,
            };
            cacheProvider.InsertItem(collection, entry);
        }

        public void AddP60sToCache(IEnumerable<OnlineP60> p60s)
        {
            // Null or empty input returns before a provider is created, so the cache folder and
            // file are not touched.
            if (p60s is null || !p60s.Any())
                return;

            using var cacheProvider = new ServiceCacheProvider(CacheDataPath());
            foreach (var item in p60s)
            {
                AddP60ToCache(cacheProvider, item);
            }
        }

        public string CacheDataPath()
        {
            // For a DataPath of C:\Data this gives C:\Data\ServiceCache\, the folder
            // ServiceCacheProvider creates if missing and where it keeps ServiceCache.db.
            return $@"{DataPath()}\ServiceCache\";
        }

        public bool DoesP60CacheExist()
        {
            using var cacheProvider = new ServiceCacheProvider(CacheDataPath());
            var result = cacheProvider.DoesCacheExist(CollectionsDefined.P60s);

            // A failed existence check is reported as false rather than thrown.
            if (result.Succeeded)
                return result.Data;

            return false;
        }

        protected string DataPath()
        {
            // Goes two levels up from the database file: for C:\Data\Session\app.db,
            // GetDirectoryName gives C:\Data\Session and its parent C:\Data is returned.
            DirectoryInfo dInfo = Directory.GetParent(Path.GetDirectoryName(_databaseLocation));
            return dInfo.FullName;
        }
    }
}

/*
 * Records which payslip and P60 ids have already been cached, in a LiteDB store held in a
 * ServiceCache folder next to the folder that holds the session database. Each public method opens
 * its own ServiceCacheProvider on CacheDataPath and disposes it before returning. The batch
 * methods share one provider across all of their items. Lookups match on ItemId only, and each
 * kind of document goes into its own collection, so the same id can exist once as a payslip and
 * once as a P60.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Persistence.IdCache
{
    public class IdCacheOperations : IIdCacheOperations
    {
        /// <summary>
        /// Session database file path. Every cache path is derived from it each time one is needed.
        /// </summary>
        readonly string _databaseLocation;

        public IdCacheOperations(ISessionSettings sessionSettings)
        {
            _databaseLocation = sessionSettings.DatabasePath;
        }

        public bool IsPayslipInCache(string Id)
        {
            using (var cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                var itemResult = cacheProvider.GetExistingItem(CollectionsDefined.Payslips, Id);
                // Data is null when no entry has this ItemId, so a miss gives false.
                if (itemResult.Data != null && itemResult.Data.ItemId == Id)
                    return true;

                return false;
            }
        }

        private void AddPayslipToCache(IServiceCacheProvider cacheProvider, OnlinePayslip payslip)
        {
            // EmploymentId is stored as text using the "D" format specifier.
            var newCacheEntry = new IdCacheEntry()
            {
                EmploymentId = payslip.EmploymentId.ToString("D"),
                ItemId = payslip.Id,
                ProcessDate = payslip.ProcessDate
            };

            // The provider skips an entry whose ItemId is already stored, so adding a payslip
            // twice leaves one record. The returned result is ignored here.
            cacheProvider.InsertItem(CollectionsDefined.Payslips, newCacheEntry);
        }

        public void AddPayslipToCache(OnlinePayslip payslip)
        {
            using (var cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                AddPayslipToCache(cacheProvider, payslip);
            }
        }
        public void AddPayslipsToCache(IEnumerable<OnlinePayslip> payslips)
        {
            // One provider serves the whole loop, so the database is opened once per batch rather
            // than once per payslip.
            using (var cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                foreach (var payslip in payslips)
                {
                    AddPayslipToCache(cacheProvider, payslip);
                }
            }
        }

        #region P60s

        public bool IsP60InCache(string Id)
        {
            using (var cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                var itemResult = cacheProvider.GetExistingItem(CollectionsDefined.P60s, Id);
                if (itemResult.Data != null && itemResult.Data.ItemId == Id)
                    return true;

                return false;
            }
        }

        public void AddP60ToCache(IServiceCacheProvider cacheProvider, OnlineP60 p60)
        {
            // P60 entries carry no process date of their own. A YearEnd of N stores 5 April of
            // year N as ProcessDate.
            var date = new DateTime((p60?.YearEnd).Value, 4, 5);
            var newCacheEntry = new IdCacheEntry()
            {
                EmploymentId = p60.EmploymentId.ToString("D"),
                ItemId = p60.Id,
                ProcessDate = date
            };

            cacheProvider.InsertItem(CollectionsDefined.P60s, newCacheEntry);
        }

        public void AddP60sToCache(IEnumerable<OnlineP60> p60s)
        {
            // Returning early for null or empty input means no provider is created, so the cache
            // folder is not created either.
            if (p60s == null || !p60s.Any())
                return;

            using (var cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                foreach (var p60 in p60s)
                {
                    AddP60ToCache(cacheProvider, p60);
                }
            }
        }

        public string CacheDataPath()
        {
            // Example: with a database at C:\a\b\data.db, DataPath gives C:\a, so the cache lives
            // in C:\a\ServiceCache\.
            return $"{DataPath()}\\ServiceCache\\";
        }

        public bool DoesP60CacheExist()
        {
            using (var cacheProvider = new ServiceCacheProvider(CacheDataPath()))
            {
                var existsResult = cacheProvider.DoesCacheExist(CollectionsDefined.P60s);
                // A failed check is reported as "does not exist" rather than as an error.
                if (existsResult.Succeeded)
                    return existsResult.Data;

                return false;
            }
        }
        #endregion

        /// <summary>
        /// Parent folder of the folder holding the database.
        /// </summary>
        protected string DataPath()
        {
            return Directory.GetParent(Path.GetDirectoryName(_databaseLocation)).FullName;
        }
    }
}

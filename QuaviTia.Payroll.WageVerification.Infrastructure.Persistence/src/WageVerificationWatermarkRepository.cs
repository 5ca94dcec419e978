/*
 * Keeps wage-verification watermark data in one LiteDB file, with separate named collections for
 * the company, its employees and their employee periods. Open must be called first. It closes any
 * database already open and connects through the injected connector to WageVerification.db in the
 * given folder. Every other member works through the shared _database field, so calling them
 * before Open, or after Close or DeleteDb, fails. Company and employee ids pass through SanitiseId
 * before being stored or matched, but period uuids in the list-based methods are used as given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LiteDB;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public class WageVerificationWatermarkRepository : IWageVerificationWatermarkRepository
    {
        /// <summary>
        /// Null until Open runs, and null again after Close or DeleteDb.
        /// </summary>
        private ILiteDatabase _database;
        private readonly ILiteDbConnector _dbConnector;

        public WageVerificationWatermarkRepository(ILiteDbConnector dbConnector)
        {
            _dbConnector = dbConnector;
        }

        public void Open(string dbFolderPath)
        {
            // Closing first disposes any earlier connection, so calling Open twice does not leave
            // the previous database open.
            Close();
            _database = _dbConnector.Connect(GetFullDbPath(dbFolderPath), Key);
        }

        public void Close()
        {
            _database?.Dispose();
            // Nulling after Dispose makes Close repeatable and lets Open test for an existing
            // connection.
            _database = null;
        }

        public WatermarkCompany GetCompany()
        {
            // Returns whichever company the query yields first, or null when the collection is
            // empty.
            return GetCompanyQuery().FirstOrDefault();
        }

        public WatermarkCompany GetOrCreateCompany(string companyId)
        {
            var collection = GetCompanyCollection();

            // Both the existence check and the insert use the sanitised id, so repeat calls with
            // the same raw id find the stored record instead of adding another.
            companyId = companyId.SanitiseId();

            if (!MatchingCompanyQuery(collection, companyId).Exists())
            {
                var company = new WatermarkCompany()
                {
                    Uuid = companyId,
                    ConsentStatus = (short) WageVerificationConsentType.NotSet
                };

                collection.Insert(company);
            }

            // The record is re-read rather than returning the new object, so an existing company
            // comes back with its stored values and consent status.
            return MatchingCompanyQuery(collection, companyId).FirstOrDefault();
        }

        public bool UpdateCompany(WatermarkCompany company)
        {
            // Update matches on the document id and returns false when no stored company has it.
            return GetCompanyCollection().Update(company);
        }

        public int UpdateEmployees(List<WatermarkEmployee> employees)
        {
            // An empty list returns 0 without touching the database.
            if (employees.Any())
            { 
                // SanitiseIds is lazy, so the caller's employee objects get their Uuid rewritten
                // only as Upsert enumerates them.
                return GetEmployeeCollection().Upsert(SanitiseIds(employees));
            }

            return 0;
        }

        public bool DeleteEmployee(WatermarkEmployee employee)
        {
            // Deletes by the document id, not by Uuid.
            return GetEmployeeCollection().Delete(new BsonValue(employee.Id));
        }

        public int DeleteAllEmployees()
        {
            return GetEmployeeCollection().DeleteAll();
        }

        public List<WatermarkEmployee> GetEmployees()
        {
            return GetEmployeeQuery()
                .ToList();
        }

        public ILiteQueryable<WatermarkEmployee> GetEmployeeQuery()
        {
            return GetEmployeeCollection().Query();
        }

        public List<WatermarkEmployeePeriod> GetEmployeePeriods()
        {
            return GetEmployeePeriodQuery()
                .ToList();
        }

        public List<WatermarkEmployeePeriod> GetEmployeePeriods(string employeeUuid)
        {
            return GetEmployeePeriodQuery()
                .Where(u => u.EmployeeUuid == employeeUuid.SanitiseId())
                .ToList();
        }

        public List<WatermarkEmployeePeriod> GetEmployeePeriods(string employeeUuid, DateTime startDate, DateTime endDate)
        {
            // This is an overlap test. For example, a period from 1 Jan to 31 Jan matches a range
            // from 15 Jan to 10 Feb, because 31 Jan ≥ 15 Jan and 1 Jan ≤ 10 Feb. Results are
            // ordered by earliest start.
            return GetEmployeePeriodQuery()
                .Where(u => u.EmployeeUuid == employeeUuid.SanitiseId() &&
                            u.PeriodEnd >= startDate &&
                            u.PeriodStart <= endDate)
                .OrderBy(u => u.PeriodStart, Query.Ascending)
                .ToList();
        }

        public int UpdateEmployeePeriods(IEnumerable<WatermarkEmployeePeriod> employeePeriods)
        {
            // An empty sequence returns 0. The sequence is enumerated once by Any and again by
            // Upsert.
            if (employeePeriods.Any())
            {
                return GetEmployeePeriodCollection().Upsert(employeePeriods);
            }

            return 0;
        }

        public List<WatermarkEmployeePeriod> GetEmployeePeriods(IEnumerable<string> uuids)
        {
            // Matches on each period's own Uuid, not on EmployeeUuid.
            return GetEmployeePeriodQuery()
                .Where(u => uuids.Contains(u.Uuid))
                .ToList();
        }

        public int DeleteEmployeePeriods(IEnumerable<string> uuids)
        {
            return GetEmployeePeriodCollection().DeleteMany(u => uuids.Contains(u.Uuid));
        }

        public int DeleteEmployeePeriods(string employeeUuid)
        {
            // Sanitised so the match uses the same form as the employee-id reads above.
            employeeUuid = employeeUuid.SanitiseId();

            return GetEmployeePeriodCollection().DeleteMany(u => u.EmployeeUuid == employeeUuid);
        }

        public int DeleteEmployeePeriods(List<WatermarkEmployeePeriod> employeePeriods)
        {
            // Matches whole period objects against the given list.
            return GetEmployeePeriodCollection().DeleteMany(u => employeePeriods.Contains(u));
        }

        public int DeleteAllEmployeePeriods()
        {
            return GetEmployeePeriodCollection().DeleteAll();
        }

        public ILiteQueryable<WatermarkEmployeePeriod> GetEmployeePeriodQuery()
        {
            return GetEmployeePeriodCollection().Query();
        }

        public int DeleteOldPeriods(DateTime cutoffDate)
        {
            // Any exception during deletion returns 0, the same result as when nothing is old
            // enough.
            try
            {
                // Uses a strict less-than, so a period ending exactly on cutoffDate is kept.
                return GetEmployeePeriodCollection().DeleteMany(u => u.PeriodEnd < cutoffDate);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public void DeleteDb(string dbFolderPath)
        {
            try
            {
                // Closing first releases this repository's hold on the file before deletion. Any
                // error is ignored.
                Close();
                File.Delete(GetFullDbPath(dbFolderPath));
            }
            catch (Exception)
            {
            }
        }

        public string GetFullDbPath(string dbFolderPath)
        {
            // The file name is fixed, so Open and DeleteDb always refer to the same file in a
            // folder.
            return Path.Combine(dbFolderPath, "WageVerification.db");
        }

        private ILiteCollection<WatermarkCompany> GetCompanyCollection()
        {
            // Documents inserted without an id get an ObjectId.
            return _database.GetCollection<WatermarkCompany>("WatermarkCompany", BsonAutoId.ObjectId);
        }

        private ILiteQueryable<WatermarkCompany> GetCompanyQuery()
        {
            return GetCompanyCollection().Query();
        }

        private ILiteCollection<WatermarkEmployee> GetEmployeeCollection()
        {
            return _database.GetCollection<WatermarkEmployee>("WatermarkEmployee", BsonAutoId.ObjectId);
        }

        private ILiteCollection<WatermarkEmployeePeriod> GetEmployeePeriodCollection()
        {
            var collection = _database.GetCollection<WatermarkEmployeePeriod>("WatermarkEmployeePeriod", BsonAutoId.ObjectId);

            // Runs on every period-collection access. After the first call the indexes already
            // exist.
            collection.EnsureIndex(nameof(WatermarkEmployeePeriod.EmployeeUuid), "EmployeeUuid");
            collection.EnsureIndex(nameof(WatermarkEmployeePeriod.Uuid), "Uuid");

            return collection;
        }

        private static ILiteQueryable<WatermarkCompany> MatchingCompanyQuery(ILiteCollection<WatermarkCompany>companyCollection, string companyId)
            {
            return companyCollection.Query()
                .Where(c => c.Uuid == companyId);
        }

        private static IEnumerable<WatermarkEmployee> SanitiseIds(List<WatermarkEmployee> employees)
        {
            return employees.Select(e =>
            {
                // Each employee is changed in place.
                e.Uuid = e.Uuid.SanitiseId();
                return e;
            });
        }

        /// <summary>
        /// The same fixed key is passed on every Open.
        /// </summary>
        private static string Key => "DATABASE_KEY_PLACEHOLDER";
    }
}

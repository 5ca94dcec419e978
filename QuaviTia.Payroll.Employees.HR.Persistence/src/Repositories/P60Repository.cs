/*
 * Builds P60 certificate records for a chosen set of employees on top of a generic repository
 * keyed by Reference over the P60 data table. The public lookup passes to a private routine that
 * runs on a worker thread. That routine checks that a company address row exists, stores the
 * employee selection for the user, has the report service prepare P60 data for the tax year, reads
 * the prepared rows and the payslip view rows, and then clears the selection. Each prepared row
 * that joins to employee details and matches a payslip row becomes one certificate, with
 * identifiers derived from the payslip UUID and the row's tax years.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.Helpers;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    using Payroll = QuaviTia.Payroll.Persistence.Models;

    /// <summary>
    /// The int key is the P60 row's Reference: both search predicates compare against that column,
    /// and both the primary table and Include point at the P60 data table.
    /// </summary>
    public class P60Repository : BaseRepository<OnlineP60, int, Payroll.SgtblP60data>, IP60Repository
    {
        /// <summary>
        /// Report service whose PrepareP60Data fills the P60 data for a tax year before that data
        /// is read.
        /// </summary>
        private readonly IDataPreparationOperations _reportService;
        /// <summary>
        /// Stores and clears the per-user employee selection in the database around each lookup.
        /// </summary>
        private readonly IEmployeeReportSelectionRepository _employeeReportSelectionRepository;

        public P60Repository(
          IDataPreparationOperations reportService,
          IMapper mapper,
          Payroll.ModelContext dbContext,
          ILogger logger,
          IEmployeeReportSelectionRepository employeeReportSelectionRepository) : base(mapper, dbContext, logger)
        {
            this._reportService = reportService;
            this._employeeReportSelectionRepository = employeeReportSelectionRepository;
        }

        /// <summary>
        /// Returns the bare table with no related entities attached, so queries built on it load
        /// only P60 columns.
        /// </summary>
        public override IQueryable<Payroll.SgtblP60data> Include => this._dbContext.SgtblP60data;

        public override DbSet<Payroll.SgtblP60data> PrimaryTable => this._dbContext.SgtblP60data;

        public override Expression<Func<Payroll.SgtblP60data, bool>> EntitySearchPredicate(
          OnlineP60 details)
        {
            return (Expression<Func<Payroll.SgtblP60data, bool>>)(dbTable => dbTable.Reference == details.Reference);
        }

        public override Expression<Func<Payroll.SgtblP60data, bool>> ParameterSearchPredicate(int keyValue)
        {
            return (Expression<Func<Payroll.SgtblP60data, bool>>)(dbTable => dbTable.Reference == keyValue);
        }

        /// <summary>
        /// The cast is a reference conversion, so the caller's collection is passed on unchanged
        /// and is read by both the P60 query and the payslip query.
        /// </summary>
        public async Task<IQueryable<OnlineP60>> GetByEmployeeReferencesAsync(
          int endOfTaxYear,
          int userReference,
          bool suppressNotifications,
          IReadOnlyCollection<int> employeeReferences)
        {
            return await this.GetOnlineP60s(endOfTaxYear, userReference, suppressNotifications, (IEnumerable<int>)employeeReferences);
        }

        /// <summary>
        /// A failed or skipped preparation is only logged and never thrown, so the read that
        /// follows still runs against whatever rows the table already holds.
        /// </summary>
        private void PrepareTableData(int endOfTaxYear)
        {
            // Preparation runs on every call, since the selection and endOfTaxYear may differ
            // from an earlier call.
            IResult p60Data = this._reportService.PrepareP60Data(endOfTaxYear);
            if (p60Data.Succeeded)
            {
                this._logger.LogInformation("P60 data prepared successfully.");
            }
            else
                this._logger.LogError("P60 data preparation failed or was not required: {Messages}", p60Data.Messages ?? new List<string>());
        }

        private async Task<IQueryable<OnlineP60>> GetOnlineP60s(
          int endOfTaxYear,
          int userId,
          bool suppressNotifications,
          IEnumerable<int> employeeReferences)
        {
            // Any failure, including one inside the worker thread, is logged here and then
            // rethrown with its original stack.
            try
            {
                // Task.Run moves the whole sequence to a thread-pool thread, which includes the
                // synchronous PrepareTableData call.
                return await Task.Run(async () =>
                {
                    // Take(1) followed by SingleAsync throws InvalidOperationException when the
                    // company address table is empty, which stops the lookup before any selection
                    // is stored. The row itself is discarded.
                    await this._dbContext.SgtblCompanyAddress.AsNoTracking<Payroll.SgtblCompanyAddress>().Take<Payroll.SgtblCompanyAddress>(1).SingleAsync<Payroll.SgtblCompanyAddress>();
                    // The selection is stored before preparation runs and is cleared only after
                    // both queries below have been built.
                    await this._employeeReportSelectionRepository.SelectEmployeesInDatabaseForUser(userId, employeeReferences);
                    this.PrepareTableData(endOfTaxYear);
                    // Filters prepared rows to the requested employees. Entity Framework Core
                    // translates Contains into an IN list, and nothing runs until the join below
                    // is enumerated.
                    IQueryable<Payroll.SgtblP60data> queryable = Queryable.AsQueryable<Payroll.SgtblP60data>(Queryable.Where<Payroll.SgtblP60data>((IQueryable<Payroll.SgtblP60data>)this.Include, (Expression<Func<Payroll.SgtblP60data, bool>>)(dbTable => employeeReferences.Contains<int>(dbTable.Reference))));
                    // AsEnumerable moves grouping into memory: rows are grouped by Reference and
                    // the first row of each group is kept, so an employee with three payslip rows
                    // yields one. The chain is deferred, so it runs when FirstOrDefault in the
                    // loop enumerates it.
                    IEnumerable<Payroll.ViewOnlinePayslips> onlinePayslips = Enumerable.Select<IGrouping<int, Payroll.ViewOnlinePayslips>, Payroll.ViewOnlinePayslips>(Enumerable.GroupBy<Payroll.ViewOnlinePayslips, int>(Enumerable.AsEnumerable<Payroll.ViewOnlinePayslips>((IEnumerable<Payroll.ViewOnlinePayslips>)Queryable.Where<Payroll.ViewOnlinePayslips>((IQueryable<Payroll.ViewOnlinePayslips>)this._dbContext.ViewOnlinePayslips, (Expression<Func<Payroll.ViewOnlinePayslips, bool>>)(op => employeeReferences.Contains<int>(op.Reference)))), op => op.Reference), (Func<IGrouping<int, Payroll.ViewOnlinePayslips>, Payroll.ViewOnlinePayslips>)(group => Enumerable.FirstOrDefault<Payroll.ViewOnlinePayslips>((IEnumerable<Payroll.ViewOnlinePayslips>)group)));
                    await this._employeeReportSelectionRepository.ClearEmployeeSelectionsInDatabaseForUser(userId);
                    // An inner join on Reference drops prepared rows that have no employee details
                    // row, and the query executes on the first MoveNext.
                    var enumerator = queryable.Join((IEnumerable<Payroll.SgtblEmployeeDetails>)this._dbContext.SgtblEmployeeDetails.AsNoTracking<Payroll.SgtblEmployeeDetails>(), p60DataTable => p60DataTable.Reference, b => b.Reference, (p60DataTable, b) => new { p60DataTable = p60DataTable, b = b }).GetEnumerator();
                    List<OnlineP60> onlineP60List = new List<OnlineP60>();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            var p60Payslips = enumerator.Current;
                            // An employee in the join with no payslip row gets no certificate, as
                            // its Id comes from that row.
                            Payroll.ViewOnlinePayslips viewOnlinePayslips = Enumerable.FirstOrDefault<Payroll.ViewOnlinePayslips>(onlinePayslips, op => op.Reference == p60Payslips.p60DataTable.Reference);
                            if (viewOnlinePayslips == null)
                                continue;
                            // PreviousId strips braces from the payslip UUID, drops its last 4
                            // characters and appends YearEnd. For example, a 36-character core
                            // UUID keeps its first 32 characters, and a 4-digit YearEnd brings the
                            // result back to 36 characters. Id hashes the core UUID followed by
                            // YearStart, so the same employee and year always give the same Id.
                            // EmploymentId parsing throws FormatException if the details Uuid is
                            // not a GUID string. PublishedOn is noon of the local current day.
                            onlineP60List.Add(new OnlineP60()
                            {
                                PreviousId = string.Format("{0}{1}", (object)P60Repository.GetCoreUuid(viewOnlinePayslips.Uuid).Remove(P60Repository.GetCoreUuid(viewOnlinePayslips.Uuid).Length - 4, 4), (object)p60Payslips.p60DataTable.YearEnd).ToLowerInvariant(),
                                Id = P60Repository.ToGuid(string.Format("{0}{1}", (object)P60Repository.GetCoreUuid(viewOnlinePayslips.Uuid), (object)p60Payslips.p60DataTable.YearStart)).ToString("D").ToLowerInvariant(),
                                EmploymentId = new Guid(p60Payslips.b.Uuid),
                                Status = ExportDocumentPublishStatus.InPreparation,
                                EmployeeForenames = p60Payslips.p60DataTable.Forename1,
                                EmployeeSurname = p60Payslips.p60DataTable.Surname,
                                PublishedOn = DateTime.Today.AddHours(12.0),
                                TotalForYearEmploymentPay = p60Payslips.p60DataTable.TaxGrossTd,
                                YearStart = p60Payslips.p60DataTable.YearStart,
                                YearEnd = p60Payslips.p60DataTable.YearEnd,
                                SuppressNotifications = suppressNotifications,
                                Reference = p60Payslips.p60DataTable.Reference
                            });
                        }
                    }
                    finally
                    {
                        // Disposing the enumerator releases the database reader opened by the
                        // join, even when building an entry throws.
                        if (enumerator != null)
                            enumerator.Dispose();
                    }
                    // The list is wrapped as IQueryable, so further LINQ applied by callers runs
                    // in memory rather than in the database.
                    return Queryable.AsQueryable<OnlineP60>((IEnumerable<OnlineP60>)onlineP60List);
                });
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error retrieving P60s.");
                throw;
            }
        }

        private ICollection<OnlineP60NIContribution> MapNIContributions(
          Payroll.SgtblP60data p60)
        {
            List<OnlineP60NIContribution> onlineP60NiContributionList = new List<OnlineP60NIContribution>();
            if (p60 != null)
            {
                if (!string.IsNullOrWhiteSpace(p60.Nicat1))
                    onlineP60NiContributionList.Add(new OnlineP60NIContribution()
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat1,
                        EarningsAtLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel1))),
                        EarningsAboveLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt1))),
                        EarningsAbovePtIncUel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel1))),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib1)
                    });
                if (!string.IsNullOrWhiteSpace(p60.Nicat2))
                    onlineP60NiContributionList.Add(new OnlineP60NIContribution()
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat2,
                        EarningsAtLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel2))),
                        EarningsAboveLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt2))),
                        EarningsAbovePtIncUel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel2))),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib2)
                    });
                if (!string.IsNullOrWhiteSpace(p60.Nicat3))
                    onlineP60NiContributionList.Add(new OnlineP60NIContribution()
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat3,
                        EarningsAtLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel3))),
                        EarningsAboveLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt3))),
                        EarningsAbovePtIncUel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel3))),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib3)
                    });
                if (!string.IsNullOrWhiteSpace(p60.Nicat4))
                    onlineP60NiContributionList.Add(new OnlineP60NIContribution()
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat4,
                        EarningsAtLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel4))),
                        EarningsAboveLel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt4))),
                        EarningsAbovePtIncUel = new Decimal?((Decimal)Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel4))),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib4)
                    });
            }
            return (ICollection<OnlineP60NIContribution>)onlineP60NiContributionList;
        }

        /// <summary>
        /// Derives a repeatable GUID from text. The UTF-8 bytes are hashed with SHA-1 into 20
        /// bytes, the last 4 bytes are cut off, and the remaining 16 bytes form the GUID. Equal
        /// strings give equal GUIDs, and any change in one character gives an unrelated one. The
        /// Guid byte constructor reads the first three groups little-endian, so hash bytes 0 to 3
        /// appear reversed in the first group of the "D" string.
        /// </summary>
        internal static Guid ToGuid(string src)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(src);
            byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(buffer);
            Array.Resize<byte>(ref hash, 16);
            return new Guid(hash);
        }

        /// <summary>
        /// Removes every brace wherever it appears and leaves all other characters and their case
        /// as they are, so "{ab-12}" becomes "ab-12". A null uuid throws NullReferenceException.
        /// </summary>
        private static string GetCoreUuid(string uuid) => uuid.Replace("{", string.Empty).Replace("}", string.Empty);
    }
}

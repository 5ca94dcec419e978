/*
 * Builds online P60 records for a chosen set of employees in one tax year, combining prepared P60
 * rows, employee details, payslip view rows and a company address row. The public fetch saves the
 * employee references as selection rows for the user, asks the data preparation service to fill
 * the P60 table for the year, and sets up the P60 and payslip queries. It then removes the
 * selection rows and maps each joined row into a pending record. The selection rows are written
 * and saved before preparation is requested. The P60 and payslip queries only run once the mapping
 * loop enumerates them.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.Helpers;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    /// <summary>
    /// Repository over SgtblP60data rows keyed by the int Reference, producing OnlineP60 models.
    /// </summary>
    public class P60Repository : BaseRepository<OnlineP60, int, SgtblP60data>, IP60Repository
    {
        /// <summary>
        /// Service asked to fill the P60 table for a tax year before the rows are read.
        /// </summary>
        readonly IDataPreparationOperations _reportService;

        public P60Repository (IDataPreparationOperations reportService, IMapper mapper, ModelContext dbContext, ILogger logger)
            : base(mapper, dbContext, logger)
        {
            _reportService = reportService;
        }

        /// <summary>
        /// Include adds no related tables, so it reads the same set as PrimaryTable.
        /// </summary>
        public override IQueryable<SgtblP60data> Include => _dbContext.SgtblP60data;
        public override DbSet<SgtblP60data> PrimaryTable => _dbContext.SgtblP60data;

        public override System.Linq.Expressions.Expression<System.Func<SgtblP60data, bool>> EntitySearchPredicate(OnlineP60 details) => (dbTable) => dbTable.Reference == details.Reference;
        public override System.Linq.Expressions.Expression<System.Func<SgtblP60data, bool>> ParameterSearchPredicate(int keyValue) => (dbTable) => dbTable.Reference == keyValue;

        public async Task<IQueryable<OnlineP60>> GetByEmployeeReferencesAsync(int endOfTaxYear, int userReference, string companyUuid, IReadOnlyCollection<int> employeeReferences)
            => await GetOnlineP60s(endOfTaxYear, userReference, companyUuid, employeeReferences);

        /// <summary>
        /// The result is only logged and never thrown, so after a failed preparation the caller
        /// still reads whatever rows the P60 table holds. A null Messages is logged as an empty
        /// list.
        /// </summary>
        void PrepareTableData(int endOfTaxYear)
        {
            // Preparation runs on every call, since the selection and endOfTaxYear may differ
            // from an earlier call.
            IResult result = _reportService.PrepareP60Data(endOfTaxYear);

            if (result.Succeeded)
            {
                _logger.LogInformation("P60 data prepared successfully.");
                return;
            }

            _logger.LogError("P60 data preparation failed or was not required: {Messages}", result.Messages ?? new List<string>());
        }

        /// <summary>
        /// The whole read runs inside Task.Run and is wrapped so any exception is logged and
        /// rethrown to the caller.
        /// </summary>
        async Task<IQueryable<OnlineP60>> GetOnlineP60s(int endOfTaxYear, int userId, string companyUuid, IEnumerable<int> employeeReferences)
        {
            try
            {
                // The company address is read first, as one row taken with no ordering.
                // SingleAsync throws when the table is empty, and that exception reaches the catch
                // below.
                return await Task.Run(async () =>
                {
					// get data for raw P60 data
					SgtblCompanyAddress company = await _dbContext.SgtblCompanyAddress.AsNoTracking().Take(1).SingleAsync();
					
                    await SelectEmployeesInDatabaseForUser(userId, employeeReferences); // temporarily select employees for which to prepare P60 data
                    PrepareTableData(endOfTaxYear);

                    // Deferred query: nothing is read until joinedData is enumerated in the loop
                    // below.
                    IQueryable<SgtblP60data> p60s = Include.Where(dbTable => employeeReferences.Contains(dbTable.Reference));

                    // AsEnumerable moves grouping into memory and keeps the first row per
                    // Reference in whatever order the view returns. The sequence stays lazy, so
                    // each FirstOrDefault in the loop enumerates it again and re-runs the view
                    // query.
                    IEnumerable<ViewOnlinePayslips> opsForEmployee = _dbContext.ViewOnlinePayslips
						.Where(op => employeeReferences.Contains(op.Reference))
						.AsEnumerable()
						.GroupBy(op => op.Reference).Select(group => group.FirstOrDefault());

                    // The selection rows are removed here, before either deferred query above has
                    // run.
                    await ClearEmployeeSelectionsInDatabaseForUser(userId); // no longer required since temp P60 data has been prepared

                    // Inner join on Reference: a P60 row with no matching employee details row
                    // yields no record.
                    var joinedData = p60s
						.AsQueryable()
						.Join(
							_dbContext.SgtblEmployeeDetails.AsNoTracking(),
							p60DataTable => (p60DataTable.Reference),
							b => b.Reference,
							(p60DataTable, b) => new
							{
								p60DataTable = p60DataTable,
								b = b,
							});

                    List<OnlineP60> p60 = new List<OnlineP60>();
                    // Current employment figures are year-to-date totals less the P45 figures,
                    // e.g. TaxGrossTd 30000 and P45Gross 8000 give CurrentEmploymentPay 22000.
                    // NiNumber joins the five parts only when the first part is non-null.
                    // PayrollNumber is the trimmed works number, or null when blank. PublishedOn
                    // is midnight of today's local date, written with a literal Z.
                    foreach (var p60Payslips in joinedData)
                    {
                        // An employee with P60 data but no payslip view row gets no P60, as its
                        // Id and employment address come from that row.
                        ViewOnlinePayslips opNowPh = opsForEmployee.FirstOrDefault(op => op.Reference == p60Payslips.p60DataTable.Reference);
                        if (opNowPh == null)
                            continue;

                        // PreviousId strips the braces, drops the last four characters of the
                        // payslip Uuid and appends YearEnd. For example "{AB12CD34}" with YearEnd
                        // 2024 gives "ab122024". Id hashes the braceless Uuid plus YearStart
                        // through ToGuid, so the same employee and year give the same Id on every
                        // run. EmploymentId and CompanyId parse their strings with new Guid, which
                        // throws on a malformed value.
                        p60.Add(new OnlineP60
                        {
                            PreviousId = $"{GetCoreUuid(opNowPh.Uuid).Remove(GetCoreUuid(opNowPh.Uuid).Length - 4, 4)}{p60Payslips.p60DataTable.YearEnd}".ToLowerInvariant(),
                            Id = ToGuid($"{GetCoreUuid(opNowPh.Uuid)}{p60Payslips.p60DataTable.YearStart}").ToString("D").ToLowerInvariant(),
                            EmploymentId = new Guid(p60Payslips.b.Uuid),
                            Reference = p60Payslips.p60DataTable.Reference,
                            Status = ExportDocumentPublishStatus.PENDING,
                            Adoption = p60Payslips.p60DataTable.SappaidTd,
                            Bereavement = p60Payslips.p60DataTable.SpbppaidTd,
                            Neonatal = p60Payslips.p60DataTable.SNCPPaidTD,
                            CompanyCountry = null,
                            CompanyLine1 = company.Addr1,
                            CompanyLine2 = company.Addr2,
                            CompanyLine3 = company.Addr3,
                            CompanyLine4 = company.Addr4,
                            CompanyLine5 = company.Addr5,
                            CompanyName = company.Name,
                            CompanyPAYE = company.TaxDistrict + "/" + company.TaxRef,
                            CompanyPostcode = company.Postcode,
							CurrentEmploymentPay = p60Payslips.p60DataTable.TaxGrossTd - p60Payslips.p60DataTable.P45Gross,
							CurrentEmploymentTaxDeducted = p60Payslips.p60DataTable.TotalTaxTd - p60Payslips.p60DataTable.P45Tax,
							EmployeeForenames = MapForenames(p60Payslips.p60DataTable.Forename1, p60Payslips.p60DataTable.Forename2),
                            EmployeeSurname = p60Payslips.p60DataTable.Surname,
                            EmploymentCountry = opNowPh.Country,
                            EmploymentLine1 = opNowPh.Line1,
                            EmploymentLine2 = opNowPh.Line2,
                            EmploymentLine3 = opNowPh.Line3,
                            EmploymentLine4 = opNowPh.Line4,
                            EmploymentLine5 = opNowPh.Line5,
							EmploymentPAYE = opNowPh.Paye,
							EmploymentPostcode = opNowPh.Postcode,
							FinalTaxCode = p60Payslips.p60DataTable.TaxCode,
							Maternity = p60Payslips.p60DataTable.SmppaidTd,
							NiContributions = MapNIContributions(p60Payslips.p60DataTable),
							NiNumber = p60Payslips.p60DataTable.Ninumber1 is null
								? null
								: p60Payslips.p60DataTable.Ninumber1 +
								  p60Payslips.p60DataTable.Ninumber2 +
								  p60Payslips.p60DataTable.Ninumber3 +
								  p60Payslips.p60DataTable.Ninumber4 +
								  p60Payslips.p60DataTable.Ninumber5,
							Paternity = p60Payslips.p60DataTable.SpppaidTd,
                            PayrollNumber = string.IsNullOrWhiteSpace(p60Payslips.p60DataTable.WorksNumber) ? null : p60Payslips.p60DataTable.WorksNumber.Trim(),
                            PostgradLoanDeductions = p60Payslips.p60DataTable.PglrpaidTd,
                            PreviousEmploymentPay = p60Payslips.p60DataTable.P45Gross,
                            PreviousEmploymentTaxDeducted = p60Payslips.p60DataTable.P45Tax,
							PublishedOn = DateTime.Today.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"),
							SharedParental = p60Payslips.p60DataTable.ShPppaidTd,
							StudentLoanDeductions = p60Payslips.p60DataTable.SlrpaidTd,
							TotalForYearEmploymentPay = p60Payslips.p60DataTable.TaxGrossTd,
							TotalForYearEmploymentTaxDeducted = p60Payslips.p60DataTable.TotalTaxTd,
							YearStart = p60Payslips.p60DataTable.YearStart,
							YearEnd = p60Payslips.p60DataTable.YearEnd,
							CompanyId = new Guid(companyUuid),
						});
                    }

                    // The result is an in-memory list exposed as IQueryable, so further operators
                    // on it run in memory.
                    return p60.AsQueryable();
                });
            }
            catch (Exception exception)
            {
                // The throw keeps the original stack trace after logging.
                _logger.LogError(exception, "Error retrieving P60s.");
                throw;
            }
        }

        /// <summary>
        /// The user's earlier selection rows are removed and the new ones added in one
        /// SaveChangesAsync. Each reference adds one row, duplicates included. An empty reference
        /// list leaves the user with no selection rows.
        /// </summary>
        async Task SelectEmployeesInDatabaseForUser(int userId, IEnumerable<int> employeeReferences)
        {
            var userSelections = employeeReferences.Select(r => new SgtblEeRepSeln { Reference = r, UserId = userId });
            var oldSelections = _dbContext.SgtblEeRepSeln.Where(s => s.UserId == userId);
            _dbContext.SgtblEeRepSeln.RemoveRange(oldSelections);
            await _dbContext.SgtblEeRepSeln.AddRangeAsync(userSelections);
            await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Deletes every selection row for this user, not only the ones added by the current call.
        /// </summary>
        async Task ClearEmployeeSelectionsInDatabaseForUser(int userId)
        {
            var oldSelections = _dbContext.SgtblEeRepSeln.Where(s => s.UserId == userId);
            _dbContext.SgtblEeRepSeln.RemoveRange(oldSelections);
            await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Produces one contribution per non-blank Nicat slot, checking slots 1 to 4 in order. A
        /// blank slot is skipped while later slots are still checked. Earnings are rounded by
        /// RoundDecimal, then converted to int. Contributions stay rounded decimals. Each entry
        /// gets a new random Id on every call, and a null row gives an empty list.
        /// </summary>
        ICollection<OnlineP60NIContribution> MapNIContributions(SgtblP60data p60)
        {
            List<OnlineP60NIContribution> OnlineP60NIContributions = new List<OnlineP60NIContribution>();
            if (p60 != null)
            {
                if (!string.IsNullOrWhiteSpace(p60.Nicat1))
                    OnlineP60NIContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat1,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel1)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt1)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel1)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib1)
                    });
                if (!string.IsNullOrWhiteSpace(p60.Nicat2))
                    OnlineP60NIContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat2,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel2)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt2)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel2)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib2)
                    });
                if (!string.IsNullOrWhiteSpace(p60.Nicat3))
                    OnlineP60NIContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat3,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel3)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt3)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel3)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib3)
                    });
                if (!string.IsNullOrWhiteSpace(p60.Nicat4))
                    OnlineP60NIContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat4,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel4)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt4)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel4)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib4)
                    });
            }
            return OnlineP60NIContributions;
        }

        /// <summary>
        /// SHA1 yields 20 bytes. Array.Resize keeps the first 16, which the Guid constructor
        /// requires. Equal strings therefore always map to the same Guid.
        /// </summary>
        internal static Guid ToGuid(string src)
        {
            byte[] stringbytes = UTF8Encoding.UTF8.GetBytes(src);
            byte[] hashedBytes = new SHA1CryptoServiceProvider().ComputeHash(stringbytes);
            Array.Resize(ref hashedBytes, 16);
            return new Guid(hashedBytes);
        }

        /// <summary>
        /// Removes every brace, e.g. "{ab-12}" becomes "ab-12".
        /// </summary>
        private static string GetCoreUuid(string uuid) => uuid.Replace("{", String.Empty).Replace("}", String.Empty);

        /// <summary>
        /// Returns the trimmed first forename when it has text, otherwise the trimmed second. A
        /// second forename is never added to a present first. Examples: (" Ann ", "Marie") gives
        /// "Ann", ("  ", " Marie ") gives "Marie", and (null, null) gives null.
        /// </summary>
        private static string MapForenames(string forename1, string forename2)
        {
            var firstForename = forename1?.Trim();
            var secondForename = forename2?.Trim();

            if (string.IsNullOrWhiteSpace(firstForename)) return secondForename;

            return firstForename;
        }
    }
}

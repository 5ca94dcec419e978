/*
 * Builds claim submission records from the claims returned by the stored-claim provider and adds
 * the first company bank account found in the model context. GetAll does all the work in memory,
 * turning each stored claim into one submission with a per-employee breakdown. GetAllAsync only
 * moves that same work onto a pool thread.
 */
using AutoMapper;
using QuaviTia.Payroll.JRS.Domain;
using QuaviTia.Payroll.JRS.Domain.Interfaces;
using QuaviTia.Payroll.JRS.Domain.Model;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.JRS.Persistence.Repositories
{
    public class ClaimSubmissionRepository : IClaimSubmissionRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _modelContext;
        private readonly IStoredClaimProvider _storedClaimProvider;

        public ClaimSubmissionRepository(IMapper mapper,
                                        ModelContext modelContext,
                                        IStoredClaimProvider storedClaimProvider)
        {
            _mapper = mapper;
            _modelContext = modelContext;
            _storedClaimProvider = storedClaimProvider;
        }

        /// <summary>
        /// Results are gathered in a list and exposed with AsQueryable, so later query operators
        /// run in memory rather than against the database. A null provider result or null Data
        /// yields an empty sequence.
        /// </summary>
        public IQueryable<ClaimSubmission> GetAll()
        {
            var claimSubmissions = new List<ClaimSubmission>();
            // One account is read once and copied onto every submission. If none exists, the bank
            // fields stay unset.
            var bankAccount = _modelContext.SgtblCompanyBankAccount.FirstOrDefault();
            var claims = _storedClaimProvider.GetClaims();
            if (claims != null && claims.Data != null)
            {
                foreach (var claim in claims.Data)
                {
                    var claimSubmission = new ClaimSubmission
                    {
                        DateFrom = claim.DateFrom,
                        DateTo = claim.DateTo,
                        NumberOfEmployees = claim.Employees?.Count ?? 0,
                        FurloughClaim = (claim.Employees?.Sum(e => e.EmployerFunded ?? 0) ?? 0) + claim.TotalClaimable.GetValueOrDefault(),
                        TotalClaimable = claim.TotalClaimable,
                        EmployersNI = claim.EmployersNI,
                        EmployersPension = claim.EmployersPension,
                        ContactName = claim.ContactName,
                        ContactNumber = claim.ContactNumber,
                        SubmissionID = claim.SubmissionID,
                        Employees = new List<EmployeeClaim>()
                    };
                    foreach (var employee in claim.Employees ?? new List<IFurloughEmployee>())
                    {
                        // For these two phases EmployerFunded is written back as 0 when null
                        // before HmrcFunded is calculated, so the employee handed to the
                        // calculator never carries a null employer amount. Both assignments change
                        // the employee objects returned by the provider.
                        if (claim.JrsPhase == JrsPhasesEnum.NinthExtension || claim.JrsPhase == JrsPhasesEnum.Extension2021)
                        {
                            employee.EmployerFunded = employee.EmployerFunded.GetValueOrDefault();
                            employee.HmrcFunded = HmrcFundedCalculator.CalculateHmrcFunded(employee, claim);
                        }
                        var employeeClaim = new EmployeeClaim
                        {
                            Forename = employee.Forename,
                            Surname = employee.Surname,
                            NiNumber = employee.NiNumber,
                            PayrollId = employee.PayrollId,
                            EmployeeDateFrom = claim.DateFrom,
                            EmployeeDateTo = claim.DateTo,
                            HmrcFundedAmount = employee.HmrcFunded,
                            EmployerFundedAmount = employee.EmployerFunded,
                            Reference = employee.Reference,
                            ActualHours = 0,
                            NormalHours = 0
                        };
                        // Hours start at 0 and are summed over the extra payments. For example,
                        // payments of 10 and 5 actual hours give ActualHours 15. An employee
                        // without extra payments keeps 0.
                        if (employee.ExtraPayments != null)
                        {
                            foreach (var payment in employee.ExtraPayments)
                            {
                                employeeClaim.ActualHours = employeeClaim.ActualHours + payment.ActualHoursWorked;
                                employeeClaim.NormalHours = employeeClaim.NormalHours + payment.NormalHoursWorked;
                            }
                        }
                        claimSubmission.Employees.Add(employeeClaim);
                    }
                    if(bankAccount != null)
                    {
                        claimSubmission.BankAccountNumber = bankAccount.BankAcctNumber;
                        claimSubmission.BankSortCode = bankAccount.SortCode;
                        claimSubmission.BankHoldersName = bankAccount.BankAcctName;
                        // The six address parts are joined with newlines, and null parts
                        // concatenate as empty text. An address with only two lines filled
                        // therefore still carries the trailing blank lines and the postcode.
                        claimSubmission.BankHoldersAddress = bankAccount.BankAddress1 + Environment.NewLine + bankAccount.BankAddress2 + Environment.NewLine + bankAccount.BankAddress3 + Environment.NewLine + bankAccount.BankAddress4 + Environment.NewLine + bankAccount.BankAddress5 + Environment.NewLine + bankAccount.BankPostcode;
                        claimSubmission.BankBuildingSocietyRollNumber = bankAccount.BldSocNumber;
                    }
                    claimSubmissions.Add(claimSubmission);
                }
            }
            return claimSubmissions.AsQueryable();
        }

        /// <summary>
        /// Runs the synchronous GetAll on a thread-pool thread, so the model context and provider
        /// are used from that thread.
        /// </summary>
        public async Task<IQueryable<ClaimSubmission>> GetAllAsync()
        {
            return await Task.Run(() => GetAll());
        }
    }
}

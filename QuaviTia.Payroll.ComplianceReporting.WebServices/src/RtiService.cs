/*
 * SubmitFps gathers the pay day's payments through GetPayments, which opens its own context on the
 * database and workgroup file named in the arguments. With no payments it returns a failed result
 * at once, before any settings are read or anything is sent. Otherwise the stored submission
 * settings, the mail item repository and the application data form one OutgoingFormData. That
 * object both builds the Full Payment Submission document and drives the submission, and the
 * record's status becomes the returned result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// Submits the Full Payment Submission of a pay day: the payments the pay run updated on the
    /// process date are read from the company database that the arguments name, and sent through
    /// the e-submissions component with the submission settings, the company's held notices and
    /// the application's details; the outcome is kept in the component's submission log.
    /// </summary>
    public class RtiService : IRtiService
    {
        /// <summary>
        /// The other two flags of the result that carries this message are false.
        /// </summary>
        private const string NoPaymentsText = "There are no updated payments on the process date to submit.";

        private readonly ISubmissionSettingsRepository _submissionSettingsRepository;
        private readonly IMailItemRepository _mailItemRepository;
        private readonly SageApplicationDataProvider _sageApplicationDataProvider;

        public RtiService(ISubmissionSettingsRepository submissionSettingsRepository, IMailItemRepository mailItemRepository,
            SageApplicationDataProvider sageApplicationDataProvider)
        {
            _submissionSettingsRepository = submissionSettingsRepository;
            _mailItemRepository = mailItemRepository;
            _sageApplicationDataProvider = sageApplicationDataProvider;
        }

        public RtiSubmissionResult SubmitFps(FpsSubmissionArgs fpsSubmissionArgs)
        {
            var employees = GetPayments(fpsSubmissionArgs);
            if (employees.Count == 0)
            {
                return new RtiSubmissionResult(false, NoPaymentsText, false);
            }

            // The settings come from the settings repository, not the arguments; the arguments
            // only choose the database that supplies the payments.
            var formData = new OutgoingFormData(_submissionSettingsRepository.Get(), _mailItemRepository, _sageApplicationDataProvider);
            var document = FullPaymentSubmission.Build(formData, fpsSubmissionArgs.ProcessDate, employees);
            // The count is the number of entries built, one for each update row on the process
            // date.
            var record = new Submission(formData).Submit(OutgoingFormType.eFPS, document, employees.Count, fpsSubmissionArgs.ProcessDate);

            // Only eSuccess gives true as the first argument, and only eDisconnected as the third;
            // any other status gives false for both, and the authority's message is passed on in
            // every case.
            return new RtiSubmissionResult(record.Status == SubmissionResult.eSuccess, record.HMRCMessage,
                record.Status == SubmissionResult.eDisconnected);
        }

        /// <summary>
        /// Every employee's payment on the process date, from the pay run's history (the
        /// employee's details and the pay values as they were updated); all employees, whatever
        /// the user may see.
        /// </summary>
        private static List<FpsEmployee> GetPayments(FpsSubmissionArgs args)
        {
            // Disposed when the block ends, after every query below has been turned into a list.
            using (var context = new ModelContext(args.DatabasePath, args.WorkgroupFile))
            {
                // ToList runs the query here, so the history rows linked to each update row are in
                // memory for the lookups below.
                var payments = context.SgtblUpdateStatus
                    .Where(u => u.ProcessDate == args.ProcessDate)
                    .Select(u => new
                    {
                        u.Reference,
                        u.PaymentPeriod,
                        u.TaxWeek,
                        u.TaxMonth,
                        u.Leaver,
                        Employee = u.SgtblEmployeeHistory,
                        Values = u.SgtblPayValuesHistory
                    })
                    .ToList();

                var references = payments.Select(p => p.Reference).ToList();
                var personal = context.SgtblEmployeePersonal.Where(p => references.Contains(p.Reference))
                    .ToDictionary(p => p.Reference);
                // IgnoreQueryFilters drops the context's global query filters for this lookup
                // only, so a details row is found even where such a filter would hide it; the
                // personal lookup keeps them.
                var payrollIds = context.SgtblEmployeeDetails.IgnoreQueryFilters().Where(d => references.Contains(d.Reference))
                    .ToDictionary(d => d.Reference, d => d.PayrollId);

                return payments.OrderBy(p => p.Reference).Select(p =>
                {
                    // TryGetValue leaves person or payrollId null when no row matched, and every
                    // use below allows for null, so a payment still yields an entry.
                    personal.TryGetValue(p.Reference, out var person);
                    payrollIds.TryGetValue(p.Reference, out var payrollId);
                    var period = p.PaymentPeriod.ToEnum(EmployeePaymentPeriod.Unknown);
                    // Monthly and annual pay is numbered by tax month and every other period by
                    // tax week. An Unknown period therefore gets a week number, while
                    // PayFrequencyCode reports it as M1.
                    var monthly = period == EmployeePaymentPeriod.Monthly || period == EmployeePaymentPeriod.Annually;
                    // The history row, as it stood when the pay was updated, comes first, and the
                    // current personal row fills in. Where ?? is used this happens field by field,
                    // but the address lines and postcode come whole from one row or the other.
                    // Date of birth always comes from the personal row, and the leaving date is
                    // set only for a leaver. The pay id is the payroll id unless that is empty, in
                    // which case the works number is used.
                    return new FpsEmployee
                    {
                        NiNumber = p.Employee?.Ninumber ?? person?.Ninumber,
                        Title = p.Employee?.Title ?? person?.Title,
                        Forename = p.Employee?.Forename ?? person?.Forename,
                        Surname = p.Employee?.Surname ?? person?.Surname,
                        AddressLines = p.Employee != null
                            ? new List<string> { p.Employee.Address1, p.Employee.Address2, p.Employee.Address3, p.Employee.Address4, p.Employee.Address5 }
                            : new List<string> { person?.Address1, person?.Address2, person?.Address3, person?.Address4, person?.Address5 },
                        Postcode = p.Employee != null ? p.Employee.Postcode : person?.Postcode,
                        BirthDate = person?.DateOfBirth,
                        Gender = GenderCode(p.Employee?.Gender ?? person?.Gender),
                        PayId = string.IsNullOrEmpty(payrollId) ? p.Employee?.WorksNumber ?? person?.WorksNumber : payrollId,
                        LeavingDate = p.Leaver ? person?.WorkEndDate : null,
                        PayFrequency = PayFrequencyCode(period),
                        MonthNumber = monthly ? p.TaxMonth : null,
                        WeekNumber = monthly ? null : p.TaxWeek,
                        TaxCode = p.Values?.TaxCode,
                        Week1Month1 = p.Values?.Wk1BasisFlag ?? false,
                        TaxablePay = p.Values?.GrossForTax ?? 0,
                        TaxDeducted = p.Values?.TaxPaid ?? 0,
                        TaxablePayToDate = p.Values?.GrossForTaxTd ?? 0,
                        TaxToDate = p.Values?.TaxPaidTd ?? 0,
                        NiLetter = p.Values?.Nicat,
                        NiableEarnings = p.Values?.GrossForNic ?? 0,
                        EmployeeNic = p.Values?.EmployeeNic ?? 0
                    };
                }).ToList();
            }
        }

        /// <summary>
        /// The RTI code of a pay frequency: W1, W2, W4, M1 or MA (annual).
        /// </summary>
        private static string PayFrequencyCode(EmployeePaymentPeriod period)
        {
            // Monthly, Unknown and any value not listed fall to the default branch and give M1.
            switch (period)
            {
                case EmployeePaymentPeriod.Weekly:
                    return "W1";
                case EmployeePaymentPeriod.Fortnightly:
                    return "W2";
                case EmployeePaymentPeriod.FourWeekly:
                    return "W4";
                case EmployeePaymentPeriod.Annually:
                    return "MA";
                default:
                    return "M1";
            }
        }

        /// <summary>
        /// Keeps the first character after trimming, upper-cased: " female" gives "F". Null or
        /// blank gives null rather than throwing.
        /// </summary>
        private static string GenderCode(string gender) =>
            string.IsNullOrWhiteSpace(gender) ? null : gender.Trim().Substring(0, 1).ToUpperInvariant();
    }
}

/*
 * Answers a MediatR request for historical payslip upload data by loading payslip rows and pension
 * rows for the requested employee references and turning each payslip into an OnlinePayslip.
 * Handle queries both repositories, groups the flat payslip rows by PayslipUUID and passes each
 * group, with the whole pension list, to Map. Map takes the header and summary figures from the
 * group's first row and matches one pension row for the to-date pension figures. MapPayments,
 * MapDeductions, MapAttachments and MapLoans build the line items, collapsing repeated rows.
 * Failures are reported through Succeeded and Messages rather than thrown to the caller.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Application.Utilities;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    /// <summary>
    /// MediatR routes each GetHistoricalPayslipUploadDataRequest to Handle, which returns the
    /// populated response.
    /// </summary>
    public class GetHistoricalPayslipUploadDataHandler : IRequestHandler<GetHistoricalPayslipUploadDataRequest, GetHistoricalPayslipUploadDataResponse>
    {
        /// <summary>
        /// Supplies the flattened payslip rows, where several rows can share one PayslipUUID.
        /// </summary>
        private readonly IHistoricalPayslipsFullRepository _payslipsRepository;
        /// <summary>
        /// Supplies per-period pension rows keyed by employee reference and process date.
        /// </summary>
        private readonly IHistoricalPensionDataRepository _pensionDataRepository;

        /// <summary>
        /// Cutoff for the APC recalculation in Map: only payslips whose ProcessDate is on or before
        /// this date have their APC to-date totals rebuilt from per-period pension rows.
        /// </summary>
        private static readonly DateTime _apcIncludedInEmployeeCumulativeDate = new DateTime(2019, 4, 5);
        private const int SalaryPaymentRef = -2;

        /// <summary>
        /// Both repositories are injected, and they are the handler's only state besides the
        /// constants.
        /// </summary>
        public GetHistoricalPayslipUploadDataHandler(
            IHistoricalPayslipsFullRepository payslipsEmployeeRepository,
            IHistoricalPensionDataRepository pensionDataRepository)
        {
            _payslipsRepository = payslipsEmployeeRepository;
            _pensionDataRepository = pensionDataRepository;
        }

        public async Task<GetHistoricalPayslipUploadDataResponse> Handle(GetHistoricalPayslipUploadDataRequest request,
            CancellationToken cancellationToken)
        {
            var response = new GetHistoricalPayslipUploadDataResponse();

            // A null request fails at once. Messages is null-conditional, so if the response has
            // no Messages collection the text is silently dropped.
            if (request == null)
            {
                response.Succeeded = false;
                response.Messages?.Add("Request is null or Reference is invalid");
                return response;
            }

            // Declared outside the try block so that they stay in scope for the whole method.
            IList<HistoricalPayslipsFullDetails> payslipValues = null;
            IList<HistoricalPensionDetails> pensionsResult = null;

            try
            {
                // Get data if any employee references are supplied in the request.
                if (request.EmployeeReferences != null && request.EmployeeReferences.Any())
                {
                    // Get the payslip and pension details.
                    var payslips = await _payslipsRepository.GetByEmployeeReferencesByDatesAsync(request.EmployeeReferences, request.FromDate, request.ToDate);
                    // Materialised once so that the grouping below does not enumerate the
                    // repository result again.
                    payslipValues = payslips.ToList();

                    // Pension rows are loaded from the start of the tax year so the year-to-date
                    // APC sums in Map include periods before the requested start date.
                    var pensions = await _pensionDataRepository.GetByEmployeeReferencesByDatesAsync(request.EmployeeReferences, DateHelper.GetStartOfTaxYear(request.FromDate), request.ToDate);
                    // Materialised because Map scans this list once for each payslip group.
                    pensionsResult = pensions.ToList();

                    // Map the results to an OnlinePayslip type.
                    var groupedPayslips = payslipValues.GroupBy(v => v.PayslipUUID, (uuid, projection) =>
                        new
                        {
                            projections = projection.ToList()
                        });

                    // GroupBy is lazy and runs here. Payslips keep the order in which each
                    // PayslipUUID first appears in the repository results.
                    response.Payslips = groupedPayslips.Select(p => Map(p.projections, pensionsResult.ToList())).ToList();
                    
                }
                else
                {
                    // With no employee references the call still succeeds, but it returns an empty
                    // list and performs no repository calls.
                    response.Payslips = new List<OnlinePayslip>();
                }
                // Set only after mapping has finished, so an exception during mapping leaves
                // Succeeded false.
                response.Succeeded = true;
                
                // Clean up to save memory.
                payslipValues = null;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Only the exception message is kept, and only when Messages is not null.
                response.Messages?.Add(ex.Message);
            }

            return response;
        }

        private OnlinePayslip Map(List<HistoricalPayslipsFullDetails> values, List<HistoricalPensionDetails> pensionValues)
        {
            // Every row in a group is assumed to carry the same header values, so the first row is
            // used for all the single-valued fields.
            var currentValues = values.FirstOrDefault();

            // The pension row must match both the process date and the employee reference; a
            // payslip without one gets zero pension figures. An empty group maps to null, so
            // callers can receive null entries in Payslips.
            var pensionDetails = pensionValues.FirstOrDefault(epd => epd.ProcessDate == currentValues.ProcessDate && currentValues.Reference == epd.Reference);

            // This is the only path that yields a null OnlinePayslip.
            if (currentValues is null)
            {
                return null;
            }

            // Nullable source values fall back to zero through "?? default". Status is always
            // PENDING and PublishedDate is null. RoundingCf, Sap, Smp, Spbp and Spp are always
            // 0.0. HolidayFundCf uses lifted nullable addition, so CF 10 plus accrued 2.5 gives
            // 12.5, but a null in either value gives 0.
            var model = new OnlinePayslip
            {
                Id = currentValues.PayslipUUID,
                EmploymentId = currentValues.Id,
                Status = ExportDocumentPublishStatus.PENDING,
                PublishedDate = null,
                Forename = currentValues.Forename,
                Surname = currentValues.Surname,
                AddressLine1 = currentValues.Line1,
                AddressLine2 = currentValues.Line2,
                AddressLine3 = currentValues.Line3,
                AddressLine4 = currentValues.Line4,
                AddressLine5 = currentValues.Line5,
                Postcode = currentValues.Postcode,
                Comment = currentValues.PayslipComment,
                PaymentMethod = currentValues.PaymentMethod,
                PaymentPeriod = currentValues.PaymentPeriod,
                NiTd = currentValues.Nitd ?? default,
                AdminFee = currentValues.TotalAttachmentCosts ?? default,
                Apc = currentValues.Apc ?? default,
                Avc = currentValues.Avc ?? default,
                Payments = MapPayments(values).ToList(),
                Deductions = MapDeductions(values).ToList(),
                Attachments = MapAttachments(values).ToList(),
                Loans = MapLoans(values).ToList(),
                Department = currentValues.Department,
                EarningsForNi = currentValues.EarningsForNI ?? default,
                EarningsForNiTd = currentValues.EarningsForNITD ?? default,
                EmployeeApcTd = pensionDetails?.EmployeeAPCTD ?? default,
                EmployerApcTd = pensionDetails?.EmployerAPCTD ?? default,
                EmployerNi = currentValues.EmployerNI ?? default,
                EmployerNiTd = currentValues.EmployerNITD ?? default,
                EmployerPensionInc = currentValues.EmployerPensionInc ?? default,
                EmployerPensionTd = pensionDetails?.EmployerPensionTD ?? default,
                GrossForTax = currentValues.GrossForTax ?? default,
                GrossForTaxTd = currentValues.GrossForTaxTD ?? default,
                HolidayFundAccrued = currentValues.HolidayFundAccrued ?? default,
                HolidayFundCf = ((currentValues?.HolidayFundCF) + (currentValues?.HolidayFundAccrued)) ?? default,
                HolidayFundPaid = currentValues?.HolidayFundPaid ?? default,
                HolidayPay = currentValues?.HolidayPay ?? default,
                HolidayRemainingTd = currentValues?.HolidayRemainingTD ?? default,
                HolidayTakenTd = currentValues?.HolidayTakenTD ?? default,
                NationalInsurance = currentValues?.NationalInsurance ?? default,
                NiNumber = currentValues?.Ni,
                Pension = currentValues?.Pension ?? default,
                PensionInc = currentValues?.PensionsInc ?? default,
                PensionIncTd = pensionDetails?.EmployeePensionTD ?? default,
                Pp = currentValues?.Pp ?? default,
                ProcessDate = currentValues.ProcessDate,
                ProcessPeriod = MappingHelper.MapProcessPeriod(currentValues.ProcessDate, currentValues.PaymentPeriod),
                Ref = currentValues.Reference.ToString(),
                RndNetPay = currentValues?.RndNetPay ?? default,
                RoundingCf = 0.0,
                SalarySacrificeAmount = currentValues?.SalarySacrificeAmount ?? default,
                Sap = 0.0,
                Smp = 0.0,
                Spbp = 0.0,
                Spp = 0.0,
                Ssp = currentValues?.Ssp ?? default,
                StudentLoan = currentValues?.Studentloan ?? default,
                PostGraduateLoan = currentValues?.Postgraduateloan ?? default,
                TaxCode = currentValues?.TaxCode,
                TaxPaid = currentValues?.TaxPaid ?? default,
                TaxPaidTd = currentValues?.TaxPaidTD ?? default,
                TotalAttachmentCosts = currentValues?.TotalAttachmentCosts ?? default,
                TotalGross = currentValues?.TotalGross ?? default,
                TotalGrossTd = currentValues?.TotalGrossTD ?? default
            };

            //the cumulative APC totals need to be removed for 19/20 onwards, but only update them for older payslips                     
            if (currentValues?.ProcessDate <= _apcIncludedInEmployeeCumulativeDate)
            {
                //taking APC totals from pension details as new table doesn't store them, initialise TD values to calculate pension to date.
                var taxYearStart = DateHelper.GetStartOfTaxYear(currentValues.ProcessDate);
                // Collects this employee's pension rows from the tax-year start up to and
                // including the payslip's ProcessDate. If taxYearStart is null, the lifted
                // comparison is false, no rows are selected and both totals become zero.
                var pensionToDateForPayment = pensionValues.Where(pd => pd.Reference == currentValues.Reference &&
                                                                        pd.ProcessDate >= taxYearStart?.Date &&
                                                                        pd.ProcessDate <= currentValues?.ProcessDate)
                                                                   .ToList();

                // Overwrites the values taken from the matched pension row. For example,
                // per-period employer APC of 5, 5 and 7 in the window gives an EmployerApcTd of
                // 17.
                model.EmployerApcTd = pensionToDateForPayment.Sum(p => p.EmployerPensionAPCPerPeriod);
                model.EmployeeApcTd = pensionToDateForPayment.Sum(p => p.EmployeePensionAPCPerPeriod);
            }

            return model;
        }

        /// <summary>
        /// An iterator that produces nothing for null or empty rows and runs only when Map calls
        /// ToList.
        /// </summary>
        private IEnumerable<Payment> MapPayments(List<HistoricalPayslipsFullDetails> rows)
        {
            if (rows != null && rows.Any())
            {
                // Rows repeat each payment once for every combination of other line items, so
                // grouping by PaymentReference gives one payment per reference. A null reference
                // forms its own group.
                var groupPayments = rows.GroupBy(v => v.PaymentReference);
                foreach (var payment in groupPayments)
                {
                    // Hours, rate and total are taken from the first row of each group. Later rows
                    // with the same reference are ignored.
                    var firstRow = payment.FirstOrDefault();

                    // Groups without a payment description produce no entry, which also drops any
                    // group built from rows that have no payment.
                    if (firstRow is null || string.IsNullOrEmpty(firstRow.PaymentDescription))
                        continue;

                    yield return new Payment
                    {
                        Description = firstRow.PaymentDescription,
                        Hours = firstRow.PaymentHours ?? default,
                        Rate = firstRow.PaymentRate ?? default,
                        Total = firstRow.PaymentTotal ?? default
                    };
                }
            }
        }

        /// <summary>
        /// Mirrors MapPayments, but groups by DeductionReference and reads the deduction columns.
        /// </summary>
        private IEnumerable<Deduction> MapDeductions(List<HistoricalPayslipsFullDetails> rows)
        {
            if (rows != null && rows.Any())
            {
                var groupDeductions = rows.GroupBy(v => v.DeductionReference);
                foreach (var deduction in groupDeductions)
                {
                    var firstRow = deduction.FirstOrDefault();

                    // Groups without a deduction description produce no entry.
                    if (firstRow is null || string.IsNullOrEmpty(firstRow.DeductionDescription))
                        continue;

                    yield return new Deduction
                    {
                        Description = firstRow.DeductionDescription,
                        Hours = firstRow.DeductionHours ?? default,
                        Rate = firstRow.DeductionRate ?? default,
                        Total = firstRow.DeductionTotal ?? default
                    };
                }
            }
        }

        private IEnumerable<Attachment> MapAttachments(List<HistoricalPayslipsFullDetails> rows)
        {
            // Starts empty, so null or empty input returns an empty list rather than null.
            var attachments = new List<Attachment>();
            if (rows != null && rows.Any())
            {
                // Distinct compares the anonymous values field by field. Rows (1, 50, "X"), (1,
                // 50, "X") and (2, 50, "X") reduce to two entries, and because AttachInstance is
                // not copied, they yield two identical attachments. Any entry with a null field is
                // dropped.
                attachments = rows.Select(i => new
                    {
                        i.AttachInstance,
                        i.AttachmentTotal,
                        i.AttachmentDescription
                    })
                    .Distinct()
                    .Where(i => i.AttachInstance != null && i.AttachmentTotal != null && i.AttachmentDescription != null)
                    .Select(i => new Attachment
                    {
                        Total = i.AttachmentTotal ?? default,
                        Description = i.AttachmentDescription
                    })
                    .ToList();
            }

            return attachments;
        }

        private IEnumerable<Loan> MapLoans(List<HistoricalPayslipsFullDetails> rows)
        {
            // Starts empty, so null or empty input returns an empty list.
            var loans = new List<Loan>();
            if (rows != null && rows.Any())
            {
                // Works like MapAttachments: distinct (instance, description, total) triples with
                // no null field each become a Loan, and LoanInstance is used only to keep separate
                // instances apart.
                loans = rows.Select(i => new
                    {
                        i.LoanInstance,
                        i.LoanDescription,
                        i.LoanTotal
                    })
                    .Distinct()
                    .Where(i => i.LoanInstance != null && i.LoanTotal != null && i.LoanDescription != null)
                    .Select(i => new Loan
                    {
                        Description = i.LoanDescription,
                        Total = i.LoanTotal ?? default
                    })
                    .ToList();
            }
            return loans;
        }
    }
}

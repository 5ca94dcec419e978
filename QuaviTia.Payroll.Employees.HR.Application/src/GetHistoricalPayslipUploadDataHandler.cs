/*
 * Builds online payslip records from historical payroll data for a set of employee references and
 * a date range, in answer to a MediatR request. Handle loads payslip rows and pension rows from
 * two repositories. It groups the payslip rows by payslip UUID and passes each group, with every
 * loaded pension row, to Map. Map takes the per-payslip figures from the group's first row and
 * matches one pension row by process date and reference. It then collapses the repeated rows into
 * payment, deduction, attachment and loan lists. Failures are reported through Succeeded and
 * Messages on the response instead of being thrown.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using MediatR;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Employees.HR.Domain;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class GetHistoricalPayslipUploadDataHandler :
        IRequestHandler<GetHistoricalPayslipUploadDataRequest, GetHistoricalPayslipUploadDataResponse>
    {
        /// <summary>
        /// Source of payslip rows, queried by employee references and a date range.
        /// </summary>
        private readonly IHistoricalPayslipsFullRepository _payslipsRepository;
        /// <summary>
        /// Source of pension rows, matched to payslips inside Map by reference and process date.
        /// </summary>
        private readonly IHistoricalPensionDataRepository _pensionDataRepository;
        /// <summary>
        /// Cut-off for the APC rebuild in Map: payslips processed on or before this date get their
        /// employee and employer APC to-date totals summed from per-period pension rows instead of
        /// taken from the matched row.
        /// </summary>
        private static readonly DateTime _apcIncludedInEmployeeCumulativeDate = new DateTime(2019, 4, 5);
        private const int SalaryPaymentRef = -2;

        public GetHistoricalPayslipUploadDataHandler(
            IHistoricalPayslipsFullRepository payslipsEmployeeRepository,
            IHistoricalPensionDataRepository pensionDataRepository)
        {
            _payslipsRepository = payslipsEmployeeRepository;
            _pensionDataRepository = pensionDataRepository;
        }

        public async Task<GetHistoricalPayslipUploadDataResponse> Handle(
            GetHistoricalPayslipUploadDataRequest request,
            CancellationToken cancellationToken)
        {
            var response = new GetHistoricalPayslipUploadDataResponse();

            // A null request returns at once with Succeeded false, and neither repository is
            // called.
            if (request == null)
            {
                response.Succeeded = false;
                response.Messages?.Add($"Request is null or Reference is invalid");
                return response;
            }

            try
            {
                IList<HistoricalPayslipsFullDetails> tempResult = null;
                IList<HistoricalPensionDetails> pensionsResult = null;
                // With null or empty references the response succeeds with an empty payslip list,
                // and no data is loaded.
                if (request.EmployeeReferences?.Any() == true)
                {
                    // One payslip may span several rows sharing the same PayslipUUID, which is why
                    // the rows are grouped below before mapping.
                    tempResult = (await _payslipsRepository.GetByEmployeeReferencesByDatesAsync(request.EmployeeReferences, request.FromDate, request.ToDate)).ToList();
                    // Pension rows are loaded from the start of the tax year so the year-to-date
                    // APC sums in Map include periods before the requested start date.
                    pensionsResult = (await _pensionDataRepository.GetByEmployeeReferencesByDatesAsync(request.EmployeeReferences, DateHelper.GetStartOfTaxYear(request.FromDate), request.ToDate)).ToList();

                    // GroupBy keeps the source order inside each group, and Map reads
                    // payslip-level fields from the first row. Every group receives the full
                    // pension list because matching by reference and date happens inside Map.
                    response.Payslips = tempResult
                        .GroupBy(v => v.PayslipUUID, (uuid, projection) => new { proj = projection.ToList() })
                        .Select(p => Map(p.proj, pensionsResult.ToList())).ToList();
                }
                else
                {
                    response.Payslips = new List<OnlinePayslip>();
                }

                response.Succeeded = true;
                tempResult = null; // GC
            }
            catch (Exception exception)
            {
                // Any exception from loading or mapping ends here: the response reports failure
                // with the exception's message, and Payslips is left without the mapped result.
                response.Succeeded = false;
                response.Messages?.Add(exception.Message);
            }

            return response;
        }

        /// <summary>
        /// Turns one payslip's rows into an OnlinePayslip, using the first row for scalar fields
        /// and the whole group for the line-item lists.
        /// </summary>
        private OnlinePayslip Map(List<HistoricalPayslipsFullDetails> values, List<HistoricalPensionDetails> pensionValues)
        {
            var currentValues = values.FirstOrDefault();
            // Per-period pension figures come from the first pension row with the same process
            // date and reference. Any later matches are ignored, and with no match the pension
            // to-date fields fall back to 0.
            var pensionValue = pensionValues.FirstOrDefault(epd =>
                epd.ProcessDate == currentValues.ProcessDate &&
                currentValues.Reference == epd.Reference);

            // Null is returned when the group is empty, so the Payslips list can contain null
            // entries and callers must skip them. A payslip with no matching pension row gets
            // zero pension figures.
            if (currentValues == null)
            {
                return null;
            }

            // Nullable numeric source fields default to 0. NotPublished with a null PublishedDate
            // marks the payslip as unpublished. Sap, Smp, Spbp, Spp and RoundingCf are always 0
            // here. HolidayFundCf adds the carried-forward and accrued amounts, but a null in
            // either makes the sum null and the field 0: CF 10 and accrued 5 give 15, while CF
            // null and accrued 5 give 0.
            var onlinePayslip = new OnlinePayslip
            {
                Id = currentValues.PayslipUUID,
                EmploymentId = currentValues.Id,
                Status = ExportDocumentPublishStatus.NotPublished,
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
                NiTd = currentValues.Nitd ?? 0,
                AdminFee = currentValues.TotalAttachmentCosts ?? 0,
                Apc = currentValues.Apc ?? 0,
                Avc = currentValues.Avc ?? 0,
                Payments = MapPayments(values).ToList(),
                Deductions = MapDeductions(values).ToList(),
                Attachments = MapAttachments(values).ToList(),
                Loans = MapLoans(values).ToList(),
                Department = currentValues.Department,
                EarningsForNi = currentValues.EarningsForNI ?? 0,
                EarningsForNiTd = currentValues.EarningsForNITD ?? 0,
                EmployeeApcTd = pensionValue?.EmployeeAPCTD ?? 0,
                EmployerApcTd = pensionValue?.EmployerAPCTD ?? 0,
                EmployerNi = currentValues.EmployerNI ?? 0,
                EmployerNiTd = currentValues.EmployerNITD ?? 0,
                EmployerPensionInc = currentValues.EmployerPensionInc ?? 0,
                EmployerPensionTd = pensionValue?.EmployerPensionTD ?? 0,
                GrossForTax = currentValues.GrossForTax ?? 0,
                GrossForTaxTd = currentValues.GrossForTaxTD ?? 0,
                HolidayFundAccrued = currentValues.HolidayFundAccrued ?? 0,
                HolidayFundCf = (currentValues?.HolidayFundCF + currentValues?.HolidayFundAccrued) ?? 0,
                HolidayFundPaid = currentValues.HolidayFundPaid ?? 0,
                HolidayPay = currentValues.HolidayPay ?? 0,
                HolidayRemainingTd = currentValues.HolidayRemainingTD ?? 0,
                HolidayTakenTd = currentValues.HolidayTakenTD ?? 0,
                NationalInsurance = currentValues.NationalInsurance ?? 0,
                NiNumber = currentValues.Ni,
                Pension = currentValues.Pension ?? 0,
                PensionInc = currentValues.PensionsInc ?? 0,
                PensionIncTd = pensionValue?.EmployeePensionTD ?? 0,
                Pp = currentValues.Pp ?? 0,
                ProcessDate = currentValues.ProcessDate,
                ProcessPeriod = MappingHelper.MapProcessPeriod(currentValues.ProcessDate, currentValues.PaymentPeriod),
                Ref = currentValues.Reference.ToString(),
                RndNetPay = currentValues.RndNetPay ?? 0,
                RoundingCf = 0,
                SalarySacrificeAmount = currentValues.SalarySacrificeAmount ?? 0,
                Sap = 0,
                Smp = 0,
                Spbp = 0,
                Spp = 0,
                Ssp = currentValues.Ssp ?? 0,
                StudentLoan = currentValues.Studentloan ?? 0,
                PostGraduateLoan = currentValues.Postgraduateloan ?? 0,
                TaxCode = currentValues.TaxCode,
                TaxPaid = currentValues.TaxPaid ?? 0,
                TaxPaidTd = currentValues.TaxPaidTD ?? 0,
                TotalAttachmentCosts = currentValues.TotalAttachmentCosts ?? 0,
                TotalGross = currentValues.TotalGross ?? 0,
                TotalGrossTd = currentValues.TotalGrossTD ?? 0,
            };

            // up to this date, the APC cumulative figures are summed from the per-period values of the tax year.
            if (currentValues.ProcessDate <= _apcIncludedInEmployeeCumulativeDate)
            {
                // Start of the tax year containing this payslip's own process date. For payslips
                // dated on or after FromDate this is no earlier than the pension load start in
                // Handle, so the needed rows are present.
                var taxYearStart = DateHelper.GetStartOfTaxYear(currentValues.ProcessDate);
                // Selects the same reference's rows from tax year start through this payslip's
                // date inclusive. For example, three such periods of 20 each give a year-to-date
                // of 60. The sums overwrite the to-date values taken from the matched pension row.
                var pensionsForCumulative = pensionValues.Where(pd =>
                    pd.Reference == currentValues.Reference && pd.ProcessDate >= taxYearStart.Value.Date
                    && pd.ProcessDate <= currentValues.ProcessDate).ToList();

                onlinePayslip.EmployerApcTd = pensionsForCumulative.Sum(p => p.EmployerPensionAPCPerPeriod);
                onlinePayslip.EmployeeApcTd = pensionsForCumulative.Sum(p => p.EmployeePensionAPCPerPeriod);
            }

            return onlinePayslip;
        }

        /// <summary>
        /// Maps payments.
        /// </summary>
        private IEnumerable<Payment> MapPayments(List<HistoricalPayslipsFullDetails> rows)
        {
            // Null or empty input yields nothing. Rows are grouped by PaymentReference, and each
            // group yields at most one Payment built from its first row, so a payment repeated
            // across rows appears once. Groups whose first row has no payment description are
            // skipped. The method is lazy, but Map materialises it with ToList.
            if (rows != null && rows.Any())
            {
                var payments = rows.GroupBy(v => v.PaymentReference);

                foreach (var payment in payments)
                {
                    var firstRow = payment.FirstOrDefault();
                    if (firstRow != null && !string.IsNullOrEmpty(firstRow.PaymentDescription))
                    {
                        yield return new Payment
                        {
                            Description = firstRow.PaymentDescription,
                            Hours = firstRow.PaymentHours ?? 0,
                            Rate = firstRow.PaymentRate ?? 0,
                            Total = firstRow.PaymentTotal ?? 0,
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Maps deductions.
        /// </summary>
        private IEnumerable<Deduction> MapDeductions(List<HistoricalPayslipsFullDetails> rows)
        {
            // Same approach as MapPayments: one Deduction per DeductionReference from that group's
            // first row, skipping groups without a deduction description.
            if (rows != null && rows.Any())
            {
                var deductions = rows.GroupBy(v => v.DeductionReference);

                foreach (var deduction in deductions)
                {
                    var firstRow = deduction.FirstOrDefault();
                    if (firstRow != null && !string.IsNullOrEmpty(firstRow.DeductionDescription))
                    {
                        yield return new Deduction
                        {
                            Description = firstRow.DeductionDescription,
                            Hours = firstRow.DeductionHours ?? 0,
                            Rate = firstRow.DeductionRate ?? 0,
                            Total = firstRow.DeductionTotal ?? 0,
                        };
                    }
                }
            }
        }

        /// <summary>
        /// maps attachments.
        /// </summary>
        private IEnumerable<Attachment> MapAttachments(List<HistoricalPayslipsFullDetails> rows)
        {
            // Null or empty input gives an empty list. Rows missing instance, total or description
            // are dropped. Distinct compares the anonymous type by value across all three, so
            // repeated rows collapse to one attachment. Two attachments with different instance
            // values stay separate even when total and description match.
            var attachments = new List<Attachment>();
            if (rows != null && rows.Any())
            {
                attachments = rows
                    .Select(i => new { i.AttachInstance, i.AttachmentTotal, i.AttachmentDescription })
                    .Where(i => i.AttachInstance != null && i.AttachmentTotal != null && i.AttachmentDescription != null)
                    .Distinct()
                    .Select(i => new Attachment { Total = i.AttachmentTotal ?? 0, Description = i.AttachmentDescription })
                    .ToList();
            }

            return attachments;
        }

        /// <summary>
        /// maps loans.
        /// </summary>
        private IEnumerable<Loan> MapLoans(List<HistoricalPayslipsFullDetails> rows)
        {
            var loans = new List<Loan>();
            if (rows != null && rows.Any())
            {
                // Same approach as MapAttachments: all three of instance, description and total
                // must be present, and Distinct collapses rows equal in all three.
                loans = rows
                    .Select(i => new { i.LoanInstance, i.LoanDescription, i.LoanTotal })
                    .Where(i => i.LoanInstance != null && i.LoanTotal != null && i.LoanDescription != null)
                    .Distinct()
                    .Select(i => new Loan { Description = i.LoanDescription, Total = i.LoanTotal ?? 0 })
                    .ToList();
            }

            return loans;
        }
    }
}

/*
 * Builds the online payslip records for an upload as a MediatR request handler. Handle loads
 * detailed payslip rows and payslip summaries, either for the requested employee references or for
 * all employees. It groups the detail rows by payslip UUID and turns each group into one
 * OnlinePayslip through Map. Map takes the payslip-level fields from the group's first row and
 * settles the publish date and status. It then fills the payment, deduction, attachment and loan
 * lists from the whole group using the four Map helpers. Any exception while loading or mapping is
 * caught and reported through Succeeded and Messages instead of being thrown.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetPayslipUploadDataHandler : IRequestHandler<GetPayslipUploadDataRequest, GetPayslipUploadDataResponse>
    {
		private readonly IPayslipsFullRepository _payslipsRepository;
		/// <summary>
		/// Supplies per-employee summaries. Map matches one to each payslip by Reference and reads
		/// only its PayByNet flag.
		/// </summary>
		private readonly IPayslipsSummaryRepository _summaryRepository;

	    public GetPayslipUploadDataHandler(
            IPayslipsFullRepository payslipsRepository, 
            IPayslipsSummaryRepository summaryRepository)
        {
            _payslipsRepository = payslipsRepository;
			_summaryRepository = summaryRepository;
        }

        /// <summary>
        /// The PaymentRef value that MapPayments treats as a salary row. Rows with a null
        /// PaymentRef count as 0, so they are never dropped by this value.
        /// </summary>
        private const int SalaryPaymentRef = -2;
      
        public async Task<GetPayslipUploadDataResponse> Handle(GetPayslipUploadDataRequest request, CancellationToken cancellationToken)
		{
			var response = new GetPayslipUploadDataResponse();
			// A null request is answered with a failed response rather than an exception. The
			// message is added only when the response already has a Messages list.
			if (request == null)
			{
				response.Succeeded = false;
				response.Messages?.Add("Request is null or Reference is invalid");
				return response;
			}

			IList<PayslipsFullDetails> payslips = null;
            IList<PayslipsSummaryDetails> summaryResult = null;
            try
            {
				// A null or empty reference list is treated as a request for every employee, so
				// both repositories are read in full.
				if (request.EmployeeReferences != null && request.EmployeeReferences.Any())
				{
					var payslipsResult = await _payslipsRepository.GetByEmployeeReferencesAsync(request.EmployeeReferences);
					// Both results are copied into lists, which the grouping and the repeated
					// summary lookups below then read.
					payslips = payslipsResult.ToList();
					var payslipSummaryResult = await _summaryRepository.GetByEmployeeReferencesAsync(request.EmployeeReferences);
					summaryResult = payslipSummaryResult.ToList();
				}
                else
				{
					var payslipsResult = await _payslipsRepository.GetAllAsync();
					payslips = payslipsResult.ToList();
					var payslipSummaryResult = await _summaryRepository.GetAllAsync();
					summaryResult = payslipSummaryResult.ToList();
				}
              
                // There is one group per PayslipUUID, in order of first appearance. Each group
                // holds every row of that payslip, and Map collapses the group into one
                // OnlinePayslip.
                var payslipsProjections = payslips.GroupBy(v => v.PayslipUUID, (uuid, projection) => new { projections = projection.ToList() });
                // Map runs while ToList enumerates, still inside the try, so a mapping failure
                // also ends up in Messages. The summaries are copied to a new list for each
                // payslip, and the request's status and publish date apply to every payslip.
                response.Payslips = payslipsProjections.Select(p => Map(p.projections, summaryResult.ToList(), request.SuppressNotifications, request.PayslipStatus, request.PublishDate)).ToList();

                response.Succeeded = true;
                payslips = null;
            }
            catch (System.Exception e )
            {
				response.Succeeded = false;
                // The inner exception's message is reported when there is one; otherwise the
                // exception's own message is used.
                response.Messages?.Add(e.InnerException?.Message ?? e.Message);
            }
            return response;
        }


		private OnlinePayslip Map(List<PayslipsFullDetails> values, List<PayslipsSummaryDetails> summaries, bool suppressNotifications, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.unpublished, System.DateTime? publishDate = null)
		{
			// Groups from GroupBy are never empty, so this first row is always present.
			// Payslip-level fields are read from it alone, and values on later rows of the group
			// are ignored for them.
			var currentValues = values.FirstOrDefault();
            // With no matching summary this is null, which passes a null PayByNet to MapPayments
            // and so skips its net-pay handling.
            var payslipSummaryDetail = summaries.FirstOrDefault(x=>x.Reference == currentValues.Reference);
			// Without a date, the payslip is published at the current UTC time.
			if (!publishDate.HasValue)
			{
				publishDate = System.DateTime.UtcNow;
			}
			else if(!publishDate.HasValue || publishDate.Value.Kind != System.DateTimeKind.Utc)
			{
				// A date of Local or Unspecified kind keeps its calendar day but loses its time,
				// and it is not converted. For example, 15:30 local time on some day becomes 00:00
				// UTC on that same day. A date already of Utc kind passes through with its time
				// unchanged.
				publishDate = new System.DateTime(publishDate.Value.Year, publishDate.Value.Month, publishDate.Value.Day, 0, 0, 0 ,System.DateTimeKind.Utc);
			}
			// A scheduled payslip is never given a date in the past; an earlier date is moved forward
			// to the current time.
			if(payslipStatus == ExportDocumentPublishStatus.scheduled && publishDate < System.DateTime.UtcNow)
			{
				publishDate = System.DateTime.UtcNow;
			}

			// Initialisers run in written order, so MapPayments, including any renaming of row
			// descriptions, completes before the other list helpers read the same rows.
			// RoundingCf, Sap, Smp, Spbp, Spp and Sncp are always 0 here, and AdminFee and
			// TotalAttachmentCosts both take TotalAttachmentCosts.
			return new OnlinePayslip
			{
				Id = currentValues.PayslipUUID,
				SuppressNotifications = suppressNotifications,
				EmploymentId = currentValues.Id, 
				Status = payslipStatus, 
				PublishedDate = publishDate,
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
				NiTd = currentValues.Nitd.GetValueOrDefault(),
				AdminFee = currentValues.TotalAttachmentCosts.GetValueOrDefault(),
				Apc = currentValues.Apc.GetValueOrDefault(),
				Avc = currentValues.Avc.GetValueOrDefault(),
				Payments = MapPayments(values,payslipSummaryDetail?.PayByNet).ToList(),
				Deductions = MapDeductions(values).ToList(),
				Attachments = MapAttachments(values).ToList(),
				Loans = MapLoans(values).ToList(),
				Department = currentValues.Department,
				EarningsForNi = currentValues.EarningsForNI.GetValueOrDefault(),
				EarningsForNiTd = currentValues.EarningsForNITD.GetValueOrDefault(),
				EmployeeApcTd = currentValues.EmployeePensionAPCTD.GetValueOrDefault(),
				EmployerApcTd = currentValues.EmployerPensionAPCTD.GetValueOrDefault(),
				EmployerNi = currentValues.EmployerNI.GetValueOrDefault(),
				EmployerNiTd = currentValues.EmployerNITD.GetValueOrDefault(),
				EmployerPensionInc = currentValues.EmployerPensionInc.GetValueOrDefault(),
				EmployerPensionTd = currentValues.EmployerPensionTD.GetValueOrDefault(),
				GrossForTax = currentValues.GrossForTax.GetValueOrDefault(),
				GrossForTaxTd = currentValues.GrossForTaxTD.GetValueOrDefault(),
				HolidayFundAccrued = currentValues.HolidayFundAccrued.GetValueOrDefault(),
				HolidayFundCf = currentValues.HolidayFundCF.GetValueOrDefault(),
				HolidayFundPaid = currentValues.HolidayFundPaid.GetValueOrDefault(),
				HolidayPay = currentValues.HolidayPay.GetValueOrDefault(),
				HolidayRemainingTd = currentValues.HolidayRemainingTD.GetValueOrDefault(),
				HolidayTakenTd = currentValues.HolidayTakenTD.GetValueOrDefault(),
				NationalInsurance = currentValues.NationalInsurance.GetValueOrDefault(),
				NiNumber = currentValues.Ni,
				Pension = currentValues.Pension.GetValueOrDefault(),
				PensionInc = currentValues.PensionsInc.GetValueOrDefault(),
				PensionIncTd = currentValues.PensionIncTD.GetValueOrDefault(),
				Pp = currentValues.Pp.GetValueOrDefault(),
				ProcessDate = currentValues.ProcessDate,
				ProcessPeriod = (int)currentValues.ProcessPeriod,
				Ref = currentValues.Reference.ToString(),
				RndNetPay = currentValues.RndNetPay.GetValueOrDefault(),
				RoundingCf = 0,
				SalarySacrificeAmount = currentValues.SalarySacrificeAmount.GetValueOrDefault(),
				Sap = 0,
				Smp = 0,
				Spbp = 0,
				Spp = 0,
				Sncp = 0,
				Ssp = currentValues.Ssp.GetValueOrDefault(),
				StudentLoan = currentValues.Studentloan.GetValueOrDefault(),
				PostGraduateLoan = currentValues.Postgraduateloan.GetValueOrDefault(),
				TaxCode = currentValues.TaxCode,
				TaxPaid = currentValues.Taxpaid.GetValueOrDefault(),
				TaxPaidTd = currentValues.TaxPaidTD.GetValueOrDefault(),
				TotalAttachmentCosts = currentValues.TotalAttachmentCosts.GetValueOrDefault(),
				TotalGross = currentValues.TotalGross.GetValueOrDefault(),
				TotalGrossTd = currentValues.TotalGrossTD.GetValueOrDefault()
			};
		}
	

        /// <summary>
        /// When the summary says the employee is paid by net, salary rows (PaymentRef -2) are
        /// left out of a local copy, so the caller's list keeps them, and "Cost of Net Payments"
        /// is renamed "Gross Pay" on the shared row objects.
        /// </summary>
        private static IEnumerable<Payment> MapPayments(List<PayslipsFullDetails> rows, bool? bPayByNet = null)
        {
            // Null or empty input yields no payments. Because this is an iterator, none of the
            // body runs until the caller enumerates it.
            if (rows != null && rows.Any())
            {
                // A null flag, as when no summary was found, is handled like false.
                if (bPayByNet.HasValue && bPayByNet.Value)
                {
                    // The rows are dropped from a local copy, so the list that MapDeductions,
                    // MapAttachments and MapLoans read later keeps them.
                    rows = rows.Where(x => x.PaymentRef.GetValueOrDefault() != SalaryPaymentRef).ToList();
                    rows.ForEach(x =>
                    {
                        if (x.PaymentDescription == "Cost of Net Payments")
                        {
                            x.PaymentDescription = "Gross Pay";
                        }
                    });
                }

                // Only the first row of each PaymentRef group is used, so rows repeating a payment
                // give one entry, and rows with a null PaymentRef share one group. Groups keep the
                // order in which their reference first appears.
                var groups = rows.GroupBy(v => v.PaymentRef);
                foreach (var by in groups)
                {
                    var values = by.FirstOrDefault();
                    // A group whose first row has no description produces nothing, even if later
                    // rows in that group have one.
                    if (values != null)
                        if (!string.IsNullOrEmpty(values.PaymentDescription))
                            yield return new Payment
                                {
                                    Description = values.PaymentDescription,
                                    Hours = values.PaymentHours.GetValueOrDefault(),
                                    Rate = values.PaymentRate.GetValueOrDefault(),
                                    Total = values.PaymentTotal.GetValueOrDefault()
                                };
                }
            }
        }

        /// <summary>
        /// Works like MapPayments without the net-pay step. It yields one deduction per
        /// DeductionRef, taken from that group's first row, and skips it when the description is
        /// null or empty. Null or empty input yields nothing.
        /// </summary>
        private static IEnumerable<Deduction> MapDeductions(List<PayslipsFullDetails> rows)
        {
            if (rows != null && rows.Any())
            {
                var groups = rows.GroupBy(v => v.DeductionRef);
                foreach (var g in groups)
                {
                    var values = g.FirstOrDefault();
                    if (values != null)
                        if (!string.IsNullOrEmpty(values.DeductionDescription))
                            yield return new Deduction
                                {
                                    Description = values.DeductionDescription,
                                    Hours = values.DeductionHours.GetValueOrDefault(),
                                    Rate = values.DeductionRate.GetValueOrDefault(),
                                    Total = values.DeductionTotal.GetValueOrDefault()
                                };
                }
            }
        }

        private IEnumerable<Attachment> MapAttachments(List<PayslipsFullDetails> rows)
        {
            var attachments = new List<Attachment>();
            if (rows != null && rows.Any())
            {
                // Distinct compares the anonymous objects by value over instance, total and
                // description. A repeated row of the same attachment is therefore kept once, while
                // instances 1 and 2 both with description "Court order" and total 50 give two
                // attachments. Rows missing any of the three values are ignored.
                attachments = rows.Select(i => new
                    {
                        i.AttachInstance,
                        i.AttachmentTotal,
                        i.AttachmentDescription
                    }).Where(i => i.AttachInstance.HasValue && i.AttachmentTotal.HasValue && i.AttachmentDescription != null)
                    .Distinct()
                    .Select(i => new Attachment()
                    {
                        Total = i.AttachmentTotal.GetValueOrDefault(),
                        Description = i.AttachmentDescription
                    })
                    .ToList();
            }
            // Returns an empty list, never null, when there are no rows.
            return attachments;
        }

        private IEnumerable<Loan> MapLoans(List<PayslipsFullDetails> rows)
        {
            var loans = new List<Loan>();
            if (rows != null && rows.Any())
            {
                // Uses the same de-duplication as MapAttachments, keyed on loan instance,
                // description and total. A row missing any of these is skipped, and null or empty
                // input gives an empty list.
                loans = rows.Select(i => new
                    {
                        i.LoanInstance,
                        i.LoanDescription,
                        i.LoanTotal
                    }).Where(i => i.LoanInstance.HasValue && i.LoanTotal.HasValue && i.LoanDescription != null)
                    .Distinct()
                    .Select(i => new Loan() 
                    {
                        Description = i.LoanDescription,
                        Total = i.LoanTotal.GetValueOrDefault()
                    })
                    .ToList();
            }
            return loans;
        }
	}
}

/*
 * Builds the data for uploading online payslips. A MediatR request handler loads detailed payslip
 * rows and per-employee summary rows from two repositories, either for the requested employee
 * references or for all employees. It groups the detail rows by payslip UUID and turns each group
 * into one OnlinePayslip that carries the request's status and publish date. Header and total
 * fields come from the group's first row, while payments, deductions, attachments and loans are
 * gathered across all of the group's rows with repeats removed. Failures go into the response
 * instead of being thrown.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    #region Using...

    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.ExportDocuments.Application.Requests;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;
    using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
    using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
    using QuaviTia.Payroll.ExportDocuments.Domain.Model;
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using OnlinePayslip = QuaviTia.Payroll.ExportDocuments.Domain.Model.OnlinePayslip;

    #endregion Using...

    /// <summary>
    /// Handles GetPayslipUploadDataRequest through MediatR and answers with a
    /// GetPayslipUploadDataResponse holding one OnlinePayslip per distinct payslip UUID.
    /// </summary>
    public class GetPayslipUploadDataHandler : IRequestHandler<GetPayslipUploadDataRequest, GetPayslipUploadDataResponse>
    {
        #region Member Variables...

        /// <summary>
        /// Source of the detail rows; a single payslip can span several rows, which is why Handle
        /// groups them.
        /// </summary>
        private readonly IPayslipsFullRepository _payslipsRepository = null;

        /// <summary>
        /// Source of the per-employee summary rows; Map reads only their PayByNet flag, matched to
        /// a payslip by Reference.
        /// </summary>
        private readonly IPayslipsSummaryRepository _summaryRepository = null;

        /// <summary>
        /// Payment reference that MapPayments filters out when the matching summary says pay is by
        /// net; rows with any other reference, or with no reference, are kept.
        /// </summary>
        private const int SalaryPaymentRef = -2;

        #endregion Member Variables...

        #region Constructors...

        /// <summary>
        /// Stores the two repositories that Handle queries on every request.
        /// </summary>
        public GetPayslipUploadDataHandler(IPayslipsFullRepository payslipsRepository
                                         , IPayslipsSummaryRepository summaryRepository)
        {
            this._payslipsRepository = payslipsRepository;
            this._summaryRepository = summaryRepository;
        }

        #endregion Constructors...

        #region Methods...

        /// <summary>
        /// Never throws for a data failure: a null request or any exception ends in Succeeded =
        /// false with a message, and otherwise Payslips is filled and Succeeded is true.
        /// </summary>
        public async Task<GetPayslipUploadDataResponse> Handle( GetPayslipUploadDataRequest request
                                                              , CancellationToken cancellationToken)
        {
            GetPayslipUploadDataResponse result = new GetPayslipUploadDataResponse();

            // Stops before any repository call, so a null request never reaches the queries.
            if (request == null)
            {
                result.Succeeded = false;
                // The null-conditional call means no message is recorded if the new response's
                // Messages is null.
                result.Messages?.Add("Request is null or Reference is invalid");
                return result;
            }

            try
            {
                // A non-null, non-empty reference list narrows the query; a null or empty list
                // loads every payslip. For example, references { 12, 40 } call
                // GetByEmployeeReferencesAsync, while an empty list calls GetAllAsync.
                var queryResult =
                    ((request.EmployeeReferences != null && request.EmployeeReferences.Any()) ?
                    await this._payslipsRepository.GetByEmployeeReferencesAsync(
                        request.EmployeeReferences) :
                        await this._payslipsRepository.GetAllAsync()).ToList();

                // Uses the same test as the detail query, so the summaries always cover the same
                // employees as the payslip rows.
                var summaryResult =
                    ((request.EmployeeReferences != null && request.EmployeeReferences.Any()) ?
                    await this._summaryRepository.GetByEmployeeReferencesAsync(
                        request.EmployeeReferences) :
                        await this._summaryRepository.GetAllAsync()).ToList();

                // Each group holds every row that shares one PayslipUUID, so three rows for one
                // UUID and one row for another give two groups. GroupBy makes no empty groups, so
                // the group's first row, which Map reads, is always present.
                var results = queryResult.GroupBy(l => l.PayslipUUID
                                                , (uuid, projection) => new
                                                {
                                                    projections = projection.ToList()
                                                });

                // Get a summary of all the payslips from the list
                var payslips = results.Select(p => this.Map(p.projections, summaryResult.ToList(), request.PayslipStatus, request.PublishDate)).ToList();

                // Each group yields one payslip, in the order GroupBy first meets each UUID in the
                // detail rows.
                result.Payslips = payslips;

                result.Succeeded = true;

            }
            catch (Exception ex)
            {
                result.Succeeded = false;
                // Reports the inner exception's message when there is one, which often carries the
                // underlying error, and falls back to the outer message.
                result.Messages?.Add(ex.InnerException?.Message ?? ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Builds one OnlinePayslip from all rows of a single payslip. Scalar fields come from the
        /// first row, with null numbers turned into 0.0. AdminFee and TotalAttachmentCosts both
        /// take TotalAttachmentCosts. RoundingCf, Sap, Smp, Spbp and Spp are always 0.0, and
        /// ProcessPeriod is cast to int.
        /// </summary>
        private OnlinePayslip Map(List<PayslipsFullDetails> values, List<PayslipsSummaryDetails> summaries, ExportDocumentPublishStatus payslipStatus = ExportDocumentPublishStatus.PENDING, DateTime? publishDate = null)
        {
            var currentValues = values.FirstOrDefault();
            // Takes the first summary whose Reference matches. When none matches, PayByNet reaches
            // MapPayments as null and salary rows are kept.
            var currentValuesSummary = summaries.FirstOrDefault(x => x.Reference == currentValues.Reference);

            // Payments is assigned before Deductions, Attachments and Loans. MapPayments drops
            // salary rows only from its own copy, so the other lists still see those rows.
            return new OnlinePayslip()
            {
                Id = currentValues.PayslipUUID
                    ,
                EmploymentId = currentValues.Id
                    ,
                Status = payslipStatus
                    ,
                PublishedDate = publishDate
                    ,
                Forename = currentValues.Forename
                    ,
                Surname = currentValues.Surname
                    ,
                AddressLine1 = currentValues.Line1
                    ,
                AddressLine2 = currentValues.Line2
                    ,
                AddressLine3 = currentValues.Line3
                    ,
                AddressLine4 = currentValues.Line4
                    ,
                AddressLine5 = currentValues.Line5
                    ,
                Postcode = currentValues.Postcode
                    ,
                Comment = currentValues.PayslipComment
                    ,
                PaymentMethod = currentValues.PaymentMethod
                    ,
                PaymentPeriod = currentValues.PaymentPeriod
                    ,
                NiTd = currentValues.Nitd ?? 0.0
                    ,
                AdminFee = currentValues.TotalAttachmentCosts ?? 0.0
                    ,
                Apc = currentValues.Apc ?? 0.0
                    ,
                Avc = currentValues.Avc ?? 0.0
                    ,
                Payments = MapPayments(values, currentValuesSummary?.PayByNet)?.ToList()
                    ,
                Deductions = MapDeductions(values)?.ToList()
                    ,
                Attachments = MapAttachments(values)?.ToList()
                    ,
                Loans = MapLoans(values)?.ToList()
                    ,
                Department = currentValues.Department
                    ,
                EarningsForNi = currentValues.EarningsForNI ?? 0.0
                    ,
                EarningsForNiTd = currentValues.EarningsForNITD ?? 0.0
                    ,
                EmployeeApcTd = currentValues.EmployeePensionAPCTD ?? 0.0
                    ,
                EmployerApcTd = currentValues.EmployerPensionAPCTD ?? 0.0
                    ,
                EmployerNi = currentValues.EmployerNI ?? 0.0
                    ,
                EmployerNiTd = currentValues.EmployerNITD ?? 0.0
                    ,
                EmployerPensionInc = currentValues.EmployerPensionInc ?? 0.0
                    ,
                EmployerPensionTd = currentValues.EmployerPensionTD ?? 0.0
                    ,
                GrossForTax = currentValues.GrossForTax ?? 0.0
                    ,
                GrossForTaxTd = currentValues.GrossForTaxTD ?? 0.0
                    ,
                HolidayFundAccrued = currentValues.HolidayFundAccrued ?? 0.0
                    ,
                HolidayFundCf = currentValues.HolidayFundCF ?? 0.0
                    ,
                HolidayFundPaid = currentValues.HolidayFundPaid ?? 0.0
                    ,
                HolidayPay = currentValues.HolidayPay ?? 0.0
                    ,
                HolidayRemainingTd = currentValues.HolidayRemainingTD ?? 0.0
                    ,
                HolidayTakenTd = currentValues.HolidayTakenTD ?? 0.0
                    ,
                NationalInsurance = currentValues.NationalInsurance ?? 0.0
                    ,
                NiNumber = currentValues.Ni
                    ,
                Pension = currentValues.Pension ?? 0.0
                    ,
                PensionInc = currentValues.PensionsInc ?? 0.0
                    ,
                PensionIncTd = currentValues.PensionIncTD ?? 0.0
                    ,
                Pp = currentValues.Pp ?? 0.0
                    ,
                ProcessDate = currentValues.ProcessDate
                    ,
                ProcessPeriod = (int)currentValues.ProcessPeriod
                    ,
                Ref = currentValues.Reference.ToString()
                    ,
                RndNetPay = currentValues.RndNetPay ?? 0.0
                    ,
                RoundingCf = 0.0
                    ,
                SalarySacrificeAmount = currentValues.SalarySacrificeAmount ?? 0.0
                    ,
                Sap = 0.0
                    ,
                Smp = 0.0
                    ,
                Spbp = 0.0
                    ,
                Spp = 0.0
                    ,
                Ssp = currentValues.Ssp ?? 0.0
                    ,
                StudentLoan = currentValues.Studentloan ?? 0.0
                    ,
                PostGraduateLoan = currentValues.Postgraduateloan ?? 0.0
                    ,
                TaxCode = currentValues.TaxCode
                    ,
                TaxPaid = currentValues.Taxpaid ?? 0.0
                    ,
                TaxPaidTd = currentValues.TaxPaidTD ?? 0.0
                    ,
                TotalAttachmentCosts = currentValues.TotalAttachmentCosts ?? 0.0
                    ,
                TotalGross = currentValues.TotalGross ?? 0.0
                    ,
                TotalGrossTd = currentValues.TotalGrossTD ?? 0.0
            };
        }

        /// <summary>
        /// A lazy iterator that does nothing until Map calls ToList. It returns one Payment per
        /// distinct PaymentRef, taken from the first row with that reference. For example, rows
        /// with PaymentRef 1, 1 and 3 give two payments. A null or empty list yields an empty
        /// sequence.
        /// </summary>
        private static IEnumerable<Payment> MapPayments(List<PayslipsFullDetails> rows, bool? bPayByNet = null)
        {
            // A null or empty list produces no payments at all.
            if (rows != null && rows.Any())
            {
                // Remove UnWanted Salary Payment
                if (bPayByNet.HasValue && bPayByNet.Value)
                {
                    // Only runs when the matching summary says pay is by net. The salary rows are
                    // dropped from a local copy, so the caller's list, which Map later passes to
                    // MapDeductions, MapAttachments and MapLoans, keeps them.
                    rows = rows.Where(x => x.PaymentRef.GetValueOrDefault() != SalaryPaymentRef).ToList();

                    // Runs only on the filtered rows that remain. It renames the summary-payment
                    // description to "Gross Pay" so that the grouped payment shows that label.
                    rows.ForEach(x => 
                    {
                        // If it's a summary payment, change the Key's Description back to it's original.
                        if (x.PaymentDescription == "Cost of Net Payments")
                        {
                            x.PaymentDescription = "Gross Pay";
                        }
                    });
                }

                // Extract all of the Payments
                var paymentGroups = rows.GroupBy(v => v.PaymentRef);

                // Rows with a null PaymentRef form a group of their own and still produce a
                // payment if their description is set.
                foreach (var pay in paymentGroups)
                {
                    // Only the first row of each group counts. Later rows with the same reference
                    // are assumed to repeat the same payment values, so their hours, rates and
                    // totals are not added up.
                    var curPays = pay.FirstOrDefault();

                    // Rows whose payment description is null or empty are skipped, which drops
                    // groups from rows that have no payment.
                    if (curPays != null && !String.IsNullOrEmpty(curPays.PaymentDescription))
                    {
                        // A null hours, rate or total becomes 0.0.
                        yield return new Payment
                        {
                            Description = curPays.PaymentDescription
                            ,
                            Hours = curPays.PaymentHours ?? 0.0
                            ,
                            Rate = curPays.PaymentRate ?? 0.0
                            ,
                            Total = curPays.PaymentTotal ?? 0.0
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Works like MapPayments but groups by DeductionRef and reads the deduction columns. It
        /// has no pay-by-net filtering or renaming.
        /// </summary>
        private static IEnumerable<Deduction> MapDeductions(List<PayslipsFullDetails> rows)
        {
            if (rows != null && rows.Any())
            {
                // Extract all of the Deductions
                var deductionGroups = rows.GroupBy(v => v.DeductionRef);

                // Produces one deduction per distinct DeductionRef, taken from the group's first
                // row.
                foreach (var ded in deductionGroups)
                {
                    var curDeds = ded.FirstOrDefault();

                    // Skips groups whose first row has a null or empty deduction description.
                    if (curDeds != null && !String.IsNullOrEmpty(curDeds.DeductionDescription))
                    {
                        yield return new Deduction
                        {
                            Description = curDeds.DeductionDescription
                            ,
                            Hours = curDeds.DeductionHours ?? 0.0
                            ,
                            Rate = curDeds.DeductionRate ?? 0.0
                            ,
                            Total = curDeds.DeductionTotal ?? 0.0
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Returns a filled list rather than a lazy sequence, and an empty list when rows is null
        /// or empty.
        /// </summary>
        private IEnumerable<Attachment> MapAttachments(List<PayslipsFullDetails> rows)
        {
            List<Attachment> result = new List<Attachment>();

            // Keeps only rows where instance, total and description are all non-null. Distinct
            // then compares the anonymous objects by value, so rows that repeat the same instance,
            // total and description collapse to one. Two attachments with equal total and
            // description but different instances both stay, even though the instance is then
            // dropped from the result.
            if (rows != null && rows.Any())
            {
                // Extract all of the attachment values
                result = rows.Select(i => new
                {
                    Instance = i.AttachInstance
                                            ,
                    Total = i.AttachmentTotal
                                            ,
                    Description = i.AttachmentDescription
                })
                        .Where(i => i.Instance != null && i.Total != null && i.Description != null)
                        .Distinct()
                        .Select(i => new Attachment
                        {
                            Total = i.Total ?? 0.0
                                                ,
                            Description = i.Description
                        }).ToList();
            }

            return result;
        }

        /// <summary>
        /// Mirrors MapAttachments for the loan columns and returns an empty list when rows is null
        /// or empty.
        /// </summary>
        private IEnumerable<Loan> MapLoans(List<PayslipsFullDetails> rows)
        {
            List<Loan> result = new List<Loan>();

            // Removes repeats by the whole triple of loan instance, description and total, so
            // identical repeated rows give a single Loan. The instance is used only for this
            // comparison and is not copied into the result.
            if (rows != null && rows.Any())
            {
                // Extract all of the Loan values
                result = rows.Select(i => new
                {
                    Instance = i.LoanInstance
                                            ,
                    Description = i.LoanDescription
                                            ,
                    Total = i.LoanTotal
                })
                        .Where(i => i.Instance != null && i.Total != null && i.Description != null)
                        .Distinct()
                        .Select(i => new Loan
                        {
                            Description = i.Description
                                                ,
                            Total = i.Total ?? 0.0
                        }).ToList();
            }

            return result;
        }
        #endregion Methods...
    }
}

/*
 * Builds the ESS client's payslip and P60 request models from the domain's online export
 * documents. GetEssPayslip and GetEssP60 are the entry points. Each hashes the document Id into a
 * GUID string and wraps the formatted employment id in LowerCaseString. Nullable amounts are
 * rounded through the RoundDecimal extensions, and nested collections are handed to private
 * helpers that never return null. The class keeps no state, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using ESSClient.Helpers;
using ESSClient.Model;
using static ESSClient.Model.Payslip;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using Payment = QuaviTia.Payroll.Domain.Core.Model.Payment;
using Deduction = QuaviTia.Payroll.Domain.Core.Model.Deduction;
using Attachment = QuaviTia.Payroll.Domain.Core.Model.Attachment;
using Loan = QuaviTia.Payroll.Domain.Core.Model.Loan;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices;

internal static class EssClientExportDocumentMapping
{
    /// <summary>
    /// Any period without a portal counterpart is sent as none rather than throwing.
    /// </summary>
    private static PaymentPeriodEnum? MapPaymentPeriod(EmployeePaymentPeriod value)
        => value switch
        {
            EmployeePaymentPeriod.Weekly => PaymentPeriodEnum.WEEKLY,
            EmployeePaymentPeriod.Monthly => PaymentPeriodEnum.MONTHLY,
            EmployeePaymentPeriod.Fortnightly => PaymentPeriodEnum.FORTNIGHTLY,
            EmployeePaymentPeriod.FourWeekly => PaymentPeriodEnum.FOURWEEKLY,
            _ => null
        };

    /// <summary>
    /// A credit transfer (faster payment) goes as CREDITTRANSFER; any other method without a portal
    /// counterpart is sent as none rather than throwing.
    /// </summary>
    private static PaymentMethodEnum? MapPaymentMethod(EmployeePaymentMethod value)
        => value switch
        {
            EmployeePaymentMethod.CreditTransfer => PaymentMethodEnum.CREDITTRANSFER,
            EmployeePaymentMethod.Bacs => PaymentMethodEnum.BACS,
            EmployeePaymentMethod.Cheque => PaymentMethodEnum.CHEQUE,
            EmployeePaymentMethod.Cash => PaymentMethodEnum.CASH,
            _ => null
        };

    /// <summary>
    /// Only PUBLISHED is sent as published; every other publish status is sent as pending.
    /// </summary>
    private static StatusEnum MapPayslipStatus(ExportDocumentPublishStatus value)
        => value switch
        {
            ExportDocumentPublishStatus.PUBLISHED => StatusEnum.PUBLISHED,
            _ => StatusEnum.PENDING
        };


    /// <summary>
    /// Copies each payment in input order. Hours and rate are rounded to four places and the total
    /// to two, so a total of 10.125 goes out as 10.13. A null sequence yields an empty list, which
    /// means the request always carries a list.
    /// </summary>
    private static List<ESSClient.Model.Payment> MapPayments(IEnumerable<Payment> payments)
    {
        var ret = new List<ESSClient.Model.Payment>();

        if (payments is null)
            return ret;

        foreach (var payment in payments)
            ret.Add(new ESSClient.Model.Payment(
                payment.Description,
                payment.Hours.RoundDecimal(4),
                payment.Rate.RoundDecimal(4),
                payment.Total.RoundDecimal()));

        return ret;
    }


    /// <summary>
    /// Works the same way as MapPayments, with the same rounding, for deduction lines.
    /// </summary>
    private static List<ESSClient.Model.Deduction> MapDeductions(IEnumerable<Deduction> deductions)
    {
        var ret = new List<ESSClient.Model.Deduction>();

        if (deductions is null)
            return ret;

        foreach (var deduction in deductions)
            ret.Add(new ESSClient.Model.Deduction(
                deduction.Description,
                deduction.Hours.RoundDecimal(4),
                deduction.Rate.RoundDecimal(4),
                deduction.Total.RoundDecimal()));

        return ret;
    }


    /// <summary>
    /// Attachments carry only a description and a total rounded to two places. A null sequence
    /// gives an empty list.
    /// </summary>
    private static List<ESSClient.Model.Attachment> MapAttachments(IEnumerable<Attachment> attachments)
    {
        var ret = new List<ESSClient.Model.Attachment>();

        if (attachments is null)
            return ret;

        foreach (var attachment in attachments)
            ret.Add(new ESSClient.Model.Attachment(
                attachment.Description,
                attachment.Total.RoundDecimal()));

        return ret;
    }

    /// <summary>
    /// Loans carry only a description and a two-place total. A null sequence gives an empty list.
    /// </summary>
    private static List<ESSClient.Model.Loan> MapLoans(IEnumerable<Loan> loans)
    {
        var ret = new List<ESSClient.Model.Loan>();

        if (loans is null)
            return ret;

        foreach (var loan in loans)
            ret.Add(new ESSClient.Model.Loan(
                loan.Description,
                loan.Total.RoundDecimal()));

        return ret;
    }

    /// <summary>
    /// Arguments bind to the Payslip constructor by position, so their order must match its
    /// parameter list. Swapping two neighbouring nullable amounts would still compile but would
    /// send wrong figures. The Id goes through ToGuid, so re-exporting the same payslip produces
    /// the same portal identifier. Payment method and period may come out null when they have no
    /// portal counterpart.
    /// </summary>
    internal static Payslip GetEssPayslip(OnlinePayslip payslip)
        => new(
            payslip.Id.ToGuid(),
            (LowerCaseString)payslip.EmploymentId.ToString("D"),
            payslip.NiTd.RoundDecimal(),
            payslip.AddressLine1,
            payslip.AddressLine2,
            payslip.AddressLine3,
            payslip.AddressLine4,
            payslip.AddressLine5,
            payslip.AdminFee.RoundDecimal(),
            payslip.Apc.RoundDecimal(),
            MapAttachments(payslip.Attachments),
            payslip.Avc.RoundDecimal(),
            payslip.Comment,
            MapDeductions(payslip.Deductions),
            payslip.Department,
            payslip.EarningsForNi.RoundDecimal(),
            payslip.EarningsForNiTd.RoundDecimal(),
            payslip.EmployeeApcTd.RoundDecimal(),
            payslip.EmployerApcTd.RoundDecimal(),
            payslip.EmployerNi.RoundDecimal(),
            payslip.EmployerNiTd.RoundDecimal(),
            payslip.EmployerPensionInc.RoundDecimal(),
            payslip.EmployerPensionTd.RoundDecimal(),
            payslip.Forename,
            payslip.GrossForTax.RoundDecimal(),
            payslip.GrossForTaxTd.RoundDecimal(),
            payslip.HolidayFundAccrued.RoundDecimal(),
            payslip.HolidayFundCf.RoundDecimal(),
            payslip.HolidayFundPaid.RoundDecimal(),
            payslip.HolidayPay.RoundDecimal(),
            payslip.HolidayRemainingTd.RoundDecimal(),
            payslip.HolidayTakenTd.RoundDecimal(),
            MapLoans(payslip.Loans),
            payslip.NationalInsurance.RoundDecimal(),
            payslip.NiNumber,
            MapPaymentMethod(payslip.PaymentMethod),
            MapPaymentPeriod(payslip.PaymentPeriod),
            MapPayments(payslip.Payments),
            payslip.Pension.RoundDecimal(),
            payslip.PensionInc.RoundDecimal(),
            payslip.PensionIncTd.RoundDecimal(),
            payslip.Postcode,
            payslip.PostGraduateLoan.RoundDecimal(),
            payslip.Pp.RoundDecimal(),
            payslip.ProcessDate,
            payslip.ProcessPeriod,
            payslip.PublishedDate,
            payslip.Ref,
            payslip.RndNetPay.RoundDecimal(),
            payslip.RoundingCf.RoundDecimal(),
            payslip.SalarySacrificeAmount.RoundDecimal(),
            payslip.Sap.RoundDecimal(),
            payslip.Smp.RoundDecimal(),
            payslip.Spbp.RoundDecimal(),
            payslip.Spp.RoundDecimal(),
            payslip.Ssp.RoundDecimal(),
            MapPayslipStatus(payslip.Status),
            payslip.StudentLoan.RoundDecimal(),
            payslip.Surname,
            payslip.TaxCode,
            payslip.TaxPaid.RoundDecimal(),
            payslip.TaxPaidTd.RoundDecimal(),
            payslip.TotalAttachmentCosts.RoundDecimal(),
            payslip.TotalGross.RoundDecimal(),
            payslip.TotalGrossTd.RoundDecimal()
        );

    /// <summary>
    /// Arguments bind by position to the CreateP60Request constructor, so their order must follow
    /// its parameters. The two loan deduction fields go through Convert.ToInt32 instead of
    /// RoundDecimal and arrive as whole numbers. Status is a plain enum cast, which keeps the
    /// underlying number without any check. The two enums therefore have to share numeric values,
    /// or the request carries a status that means something else.
    /// </summary>
    internal static CreateP60Request GetEssP60(OnlineP60 p60)
        => new(
            p60.Id.ToGuid(),
            p60.Adoption.RoundDecimal(),
            p60.Bereavement.RoundDecimal(),
            p60.Neonatal.RoundDecimal(),
            p60.CompanyCountry,
            p60.CompanyLine1,
            p60.CompanyLine2,
            p60.CompanyLine3,
            p60.CompanyLine4,
            p60.CompanyLine5,
            p60.CompanyName,
            p60.CompanyPAYE,
            p60.CompanyPostcode,
            p60.CurrentEmploymentPay.RoundDecimal(),
            p60.CurrentEmploymentTaxDeducted.RoundDecimal(),
            p60.EmployeeForenames,
            p60.EmployeeSurname,
            p60.EmploymentCountry,
            (LowerCaseString)p60.EmploymentId.ToString("D"),
            p60.EmploymentLine1,
            p60.EmploymentLine2,
            p60.EmploymentLine3,
            p60.EmploymentLine4,
            p60.EmploymentLine5,
            p60.EmploymentPAYE,
            p60.EmploymentPostcode,
            p60.FinalTaxCode,
            p60.Maternity.RoundDecimal(),
            MapNIContributions(p60.NiContributions),
            p60.NiNumber,
            p60.Paternity.RoundDecimal(),
            p60.PayrollNumber,
            Convert.ToInt32(p60.PostgradLoanDeductions),
            p60.PreviousEmploymentPay.RoundDecimal(),
            p60.PreviousEmploymentTaxDeducted.RoundDecimal(),
            p60.PublishedOn,
            p60.SharedParental.RoundDecimal(),
            (CreateP60Request.StatusEnum)p60.Status,
            Convert.ToInt32(p60.StudentLoanDeductions),
            p60.TaxYearId,
            p60.TotalForYearEmploymentPay.RoundDecimal(),
            p60.TotalForYearEmploymentTaxDeducted.RoundDecimal()
        );
    /// <summary>
    /// Returns a new list in every case. Null or empty input gives an empty list, and null entries
    /// are skipped, so the result can be shorter than the input.
    /// </summary>
    private static List<NIContributions> MapNIContributions(ICollection<OnlineP60NIContribution> niContributions)
    {
        if (niContributions is null || niContributions.Count == 0)
        {
            return new List<NIContributions>();
        }

        var list = new List<NIContributions>();
        foreach (var item in niContributions)
        {
            // A null entry is dropped here because the constructor call below would dereference
            // it.
            if(item == null) continue;

            // ContributionsDueAbovePt and the table letter pass through unchanged. The three
            // earnings bands go through Convert.ToInt32 and become whole numbers, and they must
            // stay in this positional order.
            list.Add(new NIContributions(
                item.ContributionsDueAbovePt, 
                Convert.ToInt32(item.EarningsAboveLel), 
                Convert.ToInt32(item.EarningsAbovePtIncUel),
                Convert.ToInt32(item.EarningsAtLel), 
                item.NiTableLetter));
        }

        return list;
    }
}

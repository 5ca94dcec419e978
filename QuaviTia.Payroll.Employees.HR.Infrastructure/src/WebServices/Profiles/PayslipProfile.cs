/*
 * Configures AutoMapper conversions from the domain OnlinePayslip, with its Payment, Deduction,
 * Attachment and Loan lines, into two outbound payslip shapes: RequestModel and Anonymous. The
 * constructor registers one top-level map per shape and four element maps per shape, which
 * AutoMapper can apply to the items of the Payments, Deductions, Attachments and Loans collection
 * members. Scalar values are copied member by member. Id, status, payment method and payment
 * period go through converter methods at the bottom of the class. Those converters throw
 * ArgumentOutOfRangeException for null or unhandled enum values, so such a payslip cannot be
 * mapped at all.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService;
using System;
using Attachment = QuaviTia.Payroll.Domain.Core.Model.Attachment;
using Payment = QuaviTia.Payroll.Domain.Core.Model.Payment;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles
{
    /// <summary>
    /// Holds no fields or state. All behaviour is in the map definitions built by the constructor
    /// and in the static converters. The maps take effect only once the profile is added to an
    /// AutoMapper configuration.
    /// </summary>
    public class PayslipProfile : Profile
    {
        /// <summary>
        /// Every map here ends in ForAllOtherMembers(Ignore). Destination members that are not
        /// named explicitly keep their default values, and configuration validation does not report
        /// them. A new field added to a destination type therefore needs its own ForMember entry,
        /// or it will stay empty without any error.
        /// </summary>
        public PayslipProfile()
        {
            // Some source and destination names differ, such as Ref to Reference, Forename to
            // FirstNames, Surname to LastNames, NiNumber to NINumber and PostGraduateLoan to
            // PostGradLoan. Those members line up only through these explicit entries. Id is
            // passed through DataConditioning.ToGuid instead of being copied. Status,
            // PaymentMethod and PaymentPeriod use the RequestModel converters below, and if any of
            // them throws, the whole map fails. SuppressNotifications is copied here but has no
            // entry in the Anonymous map.
            CreateMap<OnlinePayslip, RequestModel>()
                .ForMember(x => x.Id, x =>
                    x.MapFrom(e => DataConditioning.ToGuid(e.Id)))
                .ForMember(x => x.SuppressNotifications, x =>
                    x.MapFrom(e => e.SuppressNotifications))
                .ForMember(x => x.ProcessDate, x =>
                    x.MapFrom(e => e.ProcessDate))
                .ForMember(x => x.ProcessPeriod, x =>
                    x.MapFrom(e => e.ProcessPeriod))
                .ForMember(x => x.Status, x =>
                    x.MapFrom(e => MapRequestModelStatus(e.Status)))
                .ForMember(x => x.PublishedDate, x =>
                    x.MapFrom(e => e.PublishedDate))
                .ForMember(x => x.Reference, x =>
                    x.MapFrom(e => e.Ref))
                .ForMember(x => x.FirstNames, x =>
                    x.MapFrom(e => e.Forename))
                .ForMember(x => x.LastNames, x =>
                    x.MapFrom(e => e.Surname))
                .ForMember(x => x.AddressLine1, x =>
                    x.MapFrom(e => e.AddressLine1))
                .ForMember(x => x.AddressLine2, x =>
                    x.MapFrom(e => e.AddressLine2))
                .ForMember(x => x.AddressLine3, x =>
                    x.MapFrom(e => e.AddressLine3))
                .ForMember(x => x.AddressLine4, x =>
                    x.MapFrom(e => e.AddressLine4))
                .ForMember(x => x.AddressLine5, x =>
                    x.MapFrom(e => e.AddressLine5))
                .ForMember(x => x.Postcode, x =>
                    x.MapFrom(e => e.Postcode))
                .ForMember(x => x.Department, x =>
                    x.MapFrom(e => e.Department))
                .ForMember(x => x.Comment, x =>
                    x.MapFrom(e => e.Comment))
                .ForMember(x => x.NINumber, x =>
                    x.MapFrom(e => e.NiNumber))
                .ForMember(x => x.TaxCode, x =>
                    x.MapFrom(e => e.TaxCode))
                .ForMember(x => x.PaymentMethod, x =>
                    x.MapFrom(e => MapRequestModelPayMethod(e.PaymentMethod)))
                .ForMember(x => x.PaymentPeriod, x =>
                    x.MapFrom(e => MapRequestModelPayFrequency(e.PaymentPeriod)))
                .ForMember(x => x.TotalGross, x =>
                    x.MapFrom(e => e.TotalGross))
                .ForMember(x => x.GrossForTax, x =>
                    x.MapFrom(e => e.GrossForTax))
                .ForMember(x => x.EarningsForNI, x =>
                    x.MapFrom(e => e.EarningsForNi))
                .ForMember(x => x.RndNetPay, x =>
                    x.MapFrom(e => e.RndNetPay))
                .ForMember(x => x.TaxPaid, x =>
                    x.MapFrom(e => e.TaxPaid))
                .ForMember(x => x.NationalInsurance, x =>
                    x.MapFrom(e => e.NationalInsurance))
                .ForMember(x => x.EmployerNI, x =>
                    x.MapFrom(e => e.EmployerNi))
                .ForMember(x => x.TotalGrossTD, x =>
                    x.MapFrom(e => e.TotalGrossTd))
                .ForMember(x => x.GrossForTaxTD, x =>
                    x.MapFrom(e => e.GrossForTaxTd))
                .ForMember(x => x.TaxPaidTD, x =>
                    x.MapFrom(e => e.TaxPaidTd))
                .ForMember(x => x.EarningsForNITD, x =>
                    x.MapFrom(e => e.EarningsForNiTd))
                .ForMember(x => x.NITD, x =>
                    x.MapFrom(e => e.NiTd))
                .ForMember(x => x.PensionIncTD, x =>
                    x.MapFrom(e => e.PensionIncTd))
                .ForMember(x => x.EmployerNITD, x =>
                    x.MapFrom(e => e.EmployerNiTd))
                .ForMember(x => x.EmployerPensionTD, x =>
                    x.MapFrom(e => e.EmployerPensionTd))
                .ForMember(x => x.HolidayTakenTD, x =>
                    x.MapFrom(e => e.HolidayTakenTd))
                .ForMember(x => x.HolidayRemainingTD, x =>
                    x.MapFrom(e => e.HolidayRemainingTd))
                .ForMember(x => x.EmployeeAPCTD, x =>
                    x.MapFrom(e => e.EmployeeApcTd))
                .ForMember(x => x.EmployerAPCTD, x =>
                    x.MapFrom(e => e.EmployerApcTd))
                .ForMember(x => x.SalarySacrificeAmount, x =>
                    x.MapFrom(e => e.SalarySacrificeAmount))
                .ForMember(x => x.Pension, x =>
                    x.MapFrom(e => e.Pension))
                .ForMember(x => x.AVC, x =>
                    x.MapFrom(e => e.Avc))
                .ForMember(x => x.APC, x =>
                    x.MapFrom(e => e.Apc))
                .ForMember(x => x.PensionInc, x =>
                    x.MapFrom(e => e.PensionInc))
                .ForMember(x => x.EmployerPensionInc, x =>
                    x.MapFrom(e => e.EmployerPensionInc))
                .ForMember(x => x.TotalAttachmentCosts, x =>
                    x.MapFrom(e => e.TotalAttachmentCosts))
                .ForMember(x => x.AdminFee, x =>
                    x.MapFrom(e => e.AdminFee))
                .ForMember(x => x.StudentLoan, x =>
                    x.MapFrom(e => e.StudentLoan))
                .ForMember(x => x.PostGradLoan, x =>
                    x.MapFrom(e => e.PostGraduateLoan))
                .ForMember(x => x.HolidayFundPaid, x =>
                    x.MapFrom(e => e.HolidayFundPaid))
                .ForMember(x => x.HolidayPay, x =>
                    x.MapFrom(e => e.HolidayPay))
                .ForMember(x => x.SSP, x =>
                    x.MapFrom(e => e.Ssp))
                .ForMember(x => x.SAP, x =>
                    x.MapFrom(e => e.Sap))
                .ForMember(x => x.SMP, x =>
                    x.MapFrom(e => e.Smp))
                .ForMember(x => x.SPP, x =>
                    x.MapFrom(e => e.Spp))
                .ForMember(x => x.PP, x =>
                    x.MapFrom(e => e.Pp))
                .ForMember(x => x.SPBP, x =>
                    x.MapFrom(e => e.Spbp))
                .ForMember(x => x.SNCP, x =>
                    x.MapFrom(e => e.Sncp))
                .ForMember(x => x.HolidayFundAccrued, x =>
                    x.MapFrom(e => e.HolidayFundAccrued))
                .ForMember(x => x.HolidayFundCF, x =>
                    x.MapFrom(e => e.HolidayFundCf))
                .ForMember(x => x.RoundingCF, x =>
                    x.MapFrom(e => e.RoundingCf))
                .ForMember(x => x.Payments, opt =>
                    opt.MapFrom(s => s.Payments))
                .ForMember(x => x.Deductions, opt =>
                    opt.MapFrom(s => s.Deductions))
                .ForMember(x => x.Attachments, opt =>
                    opt.MapFrom(s => s.Attachments))
                .ForMember(x => x.Loans, opt =>
                    opt.MapFrom(s => s.Loans))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Element map for payment lines. It copies Description, Hours, Rate and Total and
            // ignores every other member of Payments. When the payslip's Payments member is mapped
            // as a collection, AutoMapper produces one Payments item per source Payment, using
            // this map for each.
            CreateMap<Payment, Payments>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Hours, opt =>
                    opt.MapFrom(s => s.Hours))
                .ForMember(e => e.Rate, opt =>
                    opt.MapFrom(s => s.Rate))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Deduction lines carry the same four values as payment lines: Description, Hours,
            // Rate and Total. Any other member of Deductions keeps its default value.
            CreateMap<Deduction, Deductions>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Hours, opt =>
                    opt.MapFrom(s => s.Hours))
                .ForMember(e => e.Rate, opt =>
                    opt.MapFrom(s => s.Rate))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Attachments carry only a Description and a Total. There are no Hours or Rate
            // entries, so those values, if the destination type has them, stay at their defaults.
            CreateMap<Attachment, Attachments>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Loan lines use the same two-value shape as attachments: Description and Total.
            // Everything else on Loans is ignored.
            CreateMap<Loan, Loans>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());


            // Anonymous
            CreateMap<OnlinePayslip, Anonymous>()
                .ForMember(x => x.Id, x =>
                    x.MapFrom(e => DataConditioning.ToGuid(e.Id)))
                .ForMember(x => x.ProcessDate, x =>
                    x.MapFrom(e => e.ProcessDate))
                .ForMember(x => x.ProcessPeriod, x =>
                    x.MapFrom(e => e.ProcessPeriod))
                .ForMember(x => x.Status, x =>
                    x.MapFrom(e => MapAnonymousStatus(e.Status)))
                .ForMember(x => x.PublishedDate, x =>
                    x.MapFrom(e => e.PublishedDate))
                .ForMember(x => x.Reference, x =>
                    x.MapFrom(e => e.Ref))
                .ForMember(x => x.FirstNames, x =>
                    x.MapFrom(e => e.Forename))
                .ForMember(x => x.LastNames, x =>
                    x.MapFrom(e => e.Surname))
                .ForMember(x => x.AddressLine1, x =>
                    x.MapFrom(e => e.AddressLine1))
                .ForMember(x => x.AddressLine2, x =>
                    x.MapFrom(e => e.AddressLine2))
                .ForMember(x => x.AddressLine3, x =>
                    x.MapFrom(e => e.AddressLine3))
                .ForMember(x => x.AddressLine4, x =>
                    x.MapFrom(e => e.AddressLine4))
                .ForMember(x => x.AddressLine5, x =>
                    x.MapFrom(e => e.AddressLine5))
                .ForMember(x => x.Postcode, x =>
                    x.MapFrom(e => e.Postcode))
                .ForMember(x => x.Department, x =>
                    x.MapFrom(e => e.Department))
                .ForMember(x => x.Comment, x =>
                    x.MapFrom(e => e.Comment))
                .ForMember(x => x.NINumber, x =>
                    x.MapFrom(e => e.NiNumber))
                .ForMember(x => x.TaxCode, x =>
                    x.MapFrom(e => e.TaxCode))
                .ForMember(x => x.PaymentMethod, x =>
                    x.MapFrom(e => MapAnonymousPayMethod(e.PaymentMethod)))
                .ForMember(x => x.PaymentPeriod, x =>
                    x.MapFrom(e => MapAnonymousPayFrequency(e.PaymentPeriod)))
                .ForMember(x => x.TotalGross, x =>
                    x.MapFrom(e => e.TotalGross))
                .ForMember(x => x.GrossForTax, x =>
                    x.MapFrom(e => e.GrossForTax))
                .ForMember(x => x.EarningsForNI, x =>
                    x.MapFrom(e => e.EarningsForNi))
                .ForMember(x => x.RndNetPay, x =>
                    x.MapFrom(e => e.RndNetPay))
                .ForMember(x => x.TaxPaid, x =>
                    x.MapFrom(e => e.TaxPaid))
                .ForMember(x => x.NationalInsurance, x =>
                    x.MapFrom(e => e.NationalInsurance))
                .ForMember(x => x.EmployerNI, x =>
                    x.MapFrom(e => e.EmployerNi))
                .ForMember(x => x.TotalGrossTD, x =>
                    x.MapFrom(e => e.TotalGrossTd))
                .ForMember(x => x.GrossForTaxTD, x =>
                    x.MapFrom(e => e.GrossForTaxTd))
                .ForMember(x => x.TaxPaidTD, x =>
                    x.MapFrom(e => e.TaxPaidTd))
                .ForMember(x => x.EarningsForNITD, x =>
                    x.MapFrom(e => e.EarningsForNiTd))
                .ForMember(x => x.NITD, x =>
                    x.MapFrom(e => e.NiTd))
                .ForMember(x => x.PensionIncTD, x =>
                    x.MapFrom(e => e.PensionIncTd))
                .ForMember(x => x.EmployerNITD, x =>
                    x.MapFrom(e => e.EmployerNiTd))
                .ForMember(x => x.EmployerPensionTD, x =>
                    x.MapFrom(e => e.EmployerPensionTd))
                .ForMember(x => x.HolidayTakenTD, x =>
                    x.MapFrom(e => e.HolidayTakenTd))
                .ForMember(x => x.HolidayRemainingTD, x =>
                    x.MapFrom(e => e.HolidayRemainingTd))
                .ForMember(x => x.EmployeeAPCTD, x =>
                    x.MapFrom(e => e.EmployeeApcTd))
                .ForMember(x => x.EmployerAPCTD, x =>
                    x.MapFrom(e => e.EmployerApcTd))
                .ForMember(x => x.SalarySacrificeAmount, x =>
                    x.MapFrom(e => e.SalarySacrificeAmount))
                .ForMember(x => x.Pension, x =>
                    x.MapFrom(e => e.Pension))
                .ForMember(x => x.AVC, x =>
                    x.MapFrom(e => e.Avc))
                .ForMember(x => x.APC, x =>
                    x.MapFrom(e => e.Apc))
                .ForMember(x => x.PensionInc, x =>
                    x.MapFrom(e => e.PensionInc))
                .ForMember(x => x.EmployerPensionInc, x =>
                    x.MapFrom(e => e.EmployerPensionInc))
                .ForMember(x => x.TotalAttachmentCosts, x =>
                    x.MapFrom(e => e.TotalAttachmentCosts))
                .ForMember(x => x.AdminFee, x =>
                    x.MapFrom(e => e.AdminFee))
                .ForMember(x => x.StudentLoan, x =>
                    x.MapFrom(e => e.StudentLoan))
                .ForMember(x => x.PostGradLoan, x =>
                    x.MapFrom(e => e.PostGraduateLoan))
                .ForMember(x => x.HolidayFundPaid, x =>
                    x.MapFrom(e => e.HolidayFundPaid))
                .ForMember(x => x.HolidayPay, x =>
                    x.MapFrom(e => e.HolidayPay))
                .ForMember(x => x.SSP, x =>
                    x.MapFrom(e => e.Ssp))
                .ForMember(x => x.SAP, x =>
                    x.MapFrom(e => e.Sap))
                .ForMember(x => x.SMP, x =>
                    x.MapFrom(e => e.Smp))
                .ForMember(x => x.SPP, x =>
                    x.MapFrom(e => e.Spp))
                .ForMember(x => x.PP, x =>
                    x.MapFrom(e => e.Pp))
                .ForMember(x => x.SPBP, x =>
                    x.MapFrom(e => e.Spbp))
                .ForMember(x => x.SNCP, x =>
                    x.MapFrom(e => e.Sncp))
                .ForMember(x => x.HolidayFundAccrued, x =>
                    x.MapFrom(e => e.HolidayFundAccrued))
                .ForMember(x => x.HolidayFundCF, x =>
                    x.MapFrom(e => e.HolidayFundCf))
                .ForMember(x => x.RoundingCF, x =>
                    x.MapFrom(e => e.RoundingCf))
                .ForMember(x => x.Payments, opt =>
                    opt.MapFrom(s => s.Payments))
                .ForMember(x => x.Deductions, opt =>
                    opt.MapFrom(s => s.Deductions))
                .ForMember(x => x.Attachments, opt =>
                    opt.MapFrom(s => s.Attachments))
                .ForMember(x => x.Loans, opt =>
                    opt.MapFrom(s => s.Loans))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // These element maps serve the Anonymous shape and match the four maps above field for
            // field, but they target Payments2, Deductions2, Attachments2 and Loans2. Nothing ties
            // the two sets together. A member added to one set must be added to the other by hand
            // if both shapes are to carry it.
            CreateMap<Payment, Payments2>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Hours, opt =>
                    opt.MapFrom(s => s.Hours))
                .ForMember(e => e.Rate, opt =>
                    opt.MapFrom(s => s.Rate))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Same four values as the Deductions map above, aimed at the Anonymous-side
            // Deductions2 type.
            CreateMap<Deduction, Deductions2>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Hours, opt =>
                    opt.MapFrom(s => s.Hours))
                .ForMember(e => e.Rate, opt =>
                    opt.MapFrom(s => s.Rate))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Only Description and Total are copied, matching the Attachments map for
            // RequestModel.
            CreateMap<Attachment, Attachments2>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
            
            // Only Description and Total are copied, matching the Loans map for RequestModel. This
            // is the last map the constructor registers.
            CreateMap<Loan, Loans2>()
                .ForMember(e => e.Description, opt =>
                    opt.MapFrom(x => x.Description))
                .ForMember(e => e.Total, opt =>
                    opt.MapFrom(s => s.Total))
                .ForAllOtherMembers(opt => opt.Ignore());
        }

        /// <summary>
        /// Converts the domain publish status into the RequestModel enum. Pending gives
        /// RequestModelStatus.Pending and Published gives RequestModelStatus.Published. The return
        /// type is nullable, but no path here returns null: every outcome is one of those two
        /// values or an exception.
        /// </summary>
        private static RequestModelStatus? MapRequestModelStatus(ExportDocumentPublishStatus status)
        {
            // Matching is by case, not by the underlying numbers, so the two enums do not need to
            // share integer values.
            switch (status)
            {
                case ExportDocumentPublishStatus.Pending:
                    return RequestModelStatus.Pending;

                case ExportDocumentPublishStatus.Published:
                    return RequestModelStatus.Published;

                // Any other value lands here, including a number cast to the enum that has no
                // defined name. The ArgumentOutOfRangeException leaves the mapping call, so one
                // unexpected status fails the whole payslip conversion. A new
                // ExportDocumentPublishStatus member needs a case here and in MapAnonymousStatus.
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(status), $"Unexpected Status value: {status}");
            }
        }

        /// <summary>
        /// Same conversion as MapRequestModelStatus, but it yields the Anonymous shape's Status
        /// enum. The two switches must list the same cases, or one shape accepts a status that the
        /// other rejects.
        /// </summary>
        private static Status? MapAnonymousStatus(ExportDocumentPublishStatus status)
        {
            switch (status)
            {
                case ExportDocumentPublishStatus.Pending:
                    return Status.Pending;

                case ExportDocumentPublishStatus.Published:
                    return Status.Published;

                // Values other than Pending and Published throw here, just as in the RequestModel
                // version.
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(status), $"Unexpected Status value: {status}");
            }
        }

        /// <summary>
        /// Turns the nullable domain payment method into the RequestModel enum by matching each of
        /// six handled members by name. For example, CreditTransfer becomes
        /// RequestModelPaymentMethod.CreditTransfer. The method is internal rather than private, so
        /// other code in the assembly can call it directly, and the same throwing rules apply
        /// there.
        /// </summary>
        internal static RequestModelPaymentMethod MapRequestModelPayMethod(Common.EmployeePaymentMethod? payMethod)
        {
            // A null method skips the switch and falls through to the throw after the block. A
            // payslip with no payment method therefore cannot be mapped to RequestModel.
            if (payMethod != null)
            {
                // After the null check, the switch still works on the nullable value, but only the
                // enum cases below can match it.
                switch (payMethod)
                {
                    case Common.EmployeePaymentMethod.Bacs:
                        return RequestModelPaymentMethod.Bacs;

                    case Common.EmployeePaymentMethod.Cash:
                        return RequestModelPaymentMethod.Cash;

                    case Common.EmployeePaymentMethod.Cheque:
                        return RequestModelPaymentMethod.Cheque;

                    case Common.EmployeePaymentMethod.CreditTransfer:
                        return RequestModelPaymentMethod.CreditTransfer;
                        
                    case Common.EmployeePaymentMethod.DirectBacs:
                        return RequestModelPaymentMethod.DirectBacs;

                    case Common.EmployeePaymentMethod.SalaryPayments:
                        return RequestModelPaymentMethod.SalaryPayments;
                        
                    // Reached by any non-null value not listed above, such as an integer cast to
                    // EmployeePaymentMethod without a defined name. It throws
                    // ArgumentOutOfRangeException with parameter name payMethod.
                    default:
                        throw new ArgumentOutOfRangeException(
                            nameof(payMethod), $"Unexpected Status value: {payMethod}");
                }
            }
            // Only a null argument reaches this throw. Because the interpolated value is null, the
            // message shows nothing after the colon, but the parameter name still identifies
            // payMethod.
            throw new ArgumentOutOfRangeException(
                nameof(payMethod), $"Unexpected Status value: {payMethod}");
        }

        /// <summary>
        /// Maps the five handled pay periods one to one, e.g. Fortnightly becomes
        /// RequestModelPaymentPeriod.Fortnightly. Null, or any value outside those five, throws
        /// ArgumentOutOfRangeException with parameter name payFreq. Supporting another period
        /// therefore means adding a case both here and in MapAnonymousPayFrequency.
        /// </summary>
        internal static RequestModelPaymentPeriod MapRequestModelPayFrequency(Common.EmployeePaymentPeriod? payFreq)
        {
            // A null period skips the switch entirely and ends at the throw below.
            if (payFreq != null)
            {
                switch (payFreq)
                {
                    case Common.EmployeePaymentPeriod.Annually:
                        return RequestModelPaymentPeriod.Annually;

                    case Common.EmployeePaymentPeriod.Weekly:
                        return RequestModelPaymentPeriod.Weekly;

                    case Common.EmployeePaymentPeriod.Fortnightly:
                        return RequestModelPaymentPeriod.Fortnightly;

                    case Common.EmployeePaymentPeriod.FourWeekly:
                        return RequestModelPaymentPeriod.FourWeekly;

                    case Common.EmployeePaymentPeriod.Monthly:
                        return RequestModelPaymentPeriod.Monthly;

                    // Any defined or undefined period not listed above ends here. The mapping of
                    // the payslip then fails rather than sending a default period.
                    default:
                        throw new ArgumentOutOfRangeException(
                            nameof(payFreq), $"Unexpected Status value: {payFreq}");
                }
            }

            // Only a null period reaches this line, so the caller sees the same exception type for
            // a missing value as for an unsupported one.
            throw new ArgumentOutOfRangeException(
                nameof(payFreq), $"Unexpected Status value: {payFreq}");
        }

        /// <summary>
        /// Anonymous-side counterpart of MapRequestModelPayMethod. It handles the same six payment
        /// methods and returns the PaymentMethod enum used by the Anonymous shape. For example,
        /// SalaryPayments becomes PaymentMethod.SalaryPayments, and any other value throws.
        /// </summary>
        internal static PaymentMethod MapAnonymousPayMethod(Common.EmployeePaymentMethod? payMethod)
        {
            // As in the RequestModel version, null is not mapped to a default. It goes straight to
            // the throw after the switch.
            if (payMethod != null)
            {
                switch (payMethod)
                {
                    case Common.EmployeePaymentMethod.Bacs:
                        return PaymentMethod.Bacs;

                    case Common.EmployeePaymentMethod.Cash:
                        return PaymentMethod.Cash;

                    case Common.EmployeePaymentMethod.Cheque:
                        return PaymentMethod.Cheque;

                    case Common.EmployeePaymentMethod.CreditTransfer:
                        return PaymentMethod.CreditTransfer;
                        
                    case Common.EmployeePaymentMethod.DirectBacs:
                        return PaymentMethod.DirectBacs;

                    case Common.EmployeePaymentMethod.SalaryPayments:
                        return PaymentMethod.SalaryPayments;
                        
                    // Non-null values without a case, including numbers cast to the enum, throw
                    // here with parameter name payMethod.
                    default:
                        throw new ArgumentOutOfRangeException(
                            nameof(payMethod), $"Unexpected Status value: {payMethod}");
                }
            }
            // Reached only when payMethod is null.
            throw new ArgumentOutOfRangeException(
                nameof(payMethod), $"Unexpected Status value: {payMethod}");
        }

        /// <summary>
        /// Anonymous-side counterpart of MapRequestModelPayFrequency. It handles Annually, Weekly,
        /// Fortnightly, FourWeekly and Monthly and returns the PaymentPeriod enum. For example,
        /// Monthly becomes PaymentPeriod.Monthly. The case list must stay in step with the
        /// RequestModel version so that both shapes accept the same periods.
        /// </summary>
        internal static PaymentPeriod MapAnonymousPayFrequency(Common.EmployeePaymentPeriod? payFreq)
        {
            // Null skips the switch and ends at the final throw, so the Anonymous map also fails
            // for a payslip without a period.
            if (payFreq != null)
            {
                switch (payFreq)
                {
                    case Common.EmployeePaymentPeriod.Annually:
                        return PaymentPeriod.Annually;

                    case Common.EmployeePaymentPeriod.Weekly:
                        return PaymentPeriod.Weekly;

                    case Common.EmployeePaymentPeriod.Fortnightly:
                        return PaymentPeriod.Fortnightly;

                    case Common.EmployeePaymentPeriod.FourWeekly:
                        return PaymentPeriod.FourWeekly;

                    case Common.EmployeePaymentPeriod.Monthly:
                        return PaymentPeriod.Monthly;

                    // Any period outside the five cases throws here, with parameter name payFreq.
                    default:
                        throw new ArgumentOutOfRangeException(
                            nameof(payFreq), $"Unexpected Status value: {payFreq}");
                }
            }

            // Only a null period gets this far. Together with the default branch, this means every
            // call either returns one of the five periods or throws.
            throw new ArgumentOutOfRangeException(
                nameof(payFreq), $"Unexpected Status value: {payFreq}");
        }
    }
}

/*
 * Configures three AutoMapper maps: one from an update status row to an employee payload, and two
 * that turn each payment history row and each deduction history row into a payment-deduction line
 * of that payload. The payload map reads the employee's personal record and the pay values history
 * through navigation properties, so those need to be populated on the source for their values to
 * appear. Members not named in a map are ignored and keep their defaults.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Persistence.Helpers;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    /// <summary>
    /// AutoMapper profile that builds the payload of one pay period sent to the wage verification
    /// service from the period's update status row, its pay values and its payment and deduction
    /// history.
    /// </summary>
    public class WageVerificationPayloadProfile : Profile
    {
        /// <summary>
        /// Derived values, worked: a HolPrd of 3 gives IsAdvanced true and PeriodsAdvanced 3, while
        /// 0 gives false and null. IsDirector counts any non-zero DirectorStatus as a director, so
        /// 0 gives false and 2 gives true. PaymentMethod and PensionDeduction come from the status
        /// row itself, the other amounts from its pay values history. The decimal? casts let an
        /// amount come out null rather than zero when its source is absent. Payments and Deductions
        /// go through the two maps below, one line per history row, and FactoredPayments is always
        /// a new empty list.
        /// </summary>
        public WageVerificationPayloadProfile()
        {
            // The payload Id is the employee's Uuid as stored, so payloads match the employees'
            // consent records by Uuid. Amounts are kept as the payroll stored them: current-period
            // values, with the held (advanced) ones alongside where the payroll keeps both.
            CreateMap<SgtblUpdateStatus, EmployeePayload>()
                .ForMember(o => o.Id, s => s.MapFrom(x => x.ReferenceNavigation.Uuid))
                .ForMember(o => o.Forename, s => s.MapFrom(x => x.ReferenceNavigation.SgtblEmployeePersonal.Forename))
                .ForMember(o => o.Surname, s => s.MapFrom(x => x.ReferenceNavigation.SgtblEmployeePersonal.Surname))
                .ForMember(o => o.EmploymentStartDate, s => s.MapFrom(x => x.ReferenceNavigation.SgtblEmployeePersonal.WorkStartDate))
                .ForMember(o => o.NiNumber, s => s.MapFrom(x => x.ReferenceNavigation.SgtblEmployeePersonal.Ninumber.StripTemporaryNiNumber()))
                .ForMember(o => o.IsDirector, s => s.MapFrom(x => (int?)x.ReferenceNavigation.SgtblEmployeePersonal.DirectorStatus != 0))
                .ForMember(o => o.PayFrequency, s => s.MapFrom(x => x.PaymentPeriod))
                .ForMember(o => o.PaymentMethod, s => s.MapFrom(x => x.PaymentMethod))
                .ForMember(o => o.PayDate, s => s.MapFrom(x => x.ProcessDate))
                .ForMember(o => o.PeriodStart, s => s.MapFrom(x => x.PeriodStart))
                .ForMember(o => o.PeriodEnd, s => s.MapFrom(x => x.PeriodEnd))
                .ForMember(o => o.SystemDate, s => s.MapFrom(x => x.SystemDate))
                .ForMember(o => o.TaxCode, s => s.MapFrom(x => x.SgtblPayValuesHistory.TaxCode))
                .ForMember(o => o.GrossEarnings, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.TotalGross))
                .ForMember(o => o.TotalTaxEarnings, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.GrossForTax))
                .ForMember(o => o.YtdTaxableEarnings, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.GrossForTaxTd))
                .ForMember(o => o.TaxDeductions, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.TaxPaid))
                .ForMember(o => o.NationalInsuranceDeduction, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.EmployeeNic))
                .ForMember(o => o.StudentLoanDeduction, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.SlrpaymentCur))
                .ForMember(o => o.PostGraduateLoanDeduction, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.PglrpaymentCur))
                .ForMember(o => o.PensionDeduction, s => s.MapFrom(x => (decimal?)x.EmployeePensCur))
                .ForMember(o => o.TotalSalarySacrificeAmount, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.SalarySacAmount))
                .ForMember(o => o.TotalBIK, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.TotalBiKpaymentCur))
                .ForMember(o => o.TotalAEODeductions, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.TotalAttachCosts))
                .ForMember(o => o.LoanRepayments, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.TotalLoansPaid))
                .ForMember(o => o.StatutorySickPay, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.Ssppaid))
                .ForMember(o => o.StatutoryParentalPayments, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.Smppaid))
                .ForMember(o => o.NetEarnings, s => s.MapFrom(x => (decimal?)x.SgtblPayValuesHistory.RndNetPay))
                .ForMember(o => o.IsAdvanced, s => s.MapFrom(x => x.HolPrd > 0))
                .ForMember(o => o.PeriodsAdvanced, s => s.MapFrom(x => x.HolPrd > 0 ? x.HolPrd : null))
                .ForMember(o => o.Payments, s => s.MapFrom(x => x.SgtblPaymentHistory))
                .ForMember(o => o.Deductions, s => s.MapFrom(x => x.SgtblDeductionHistory))
                .ForMember(o => o.FactoredPayments, s => s.MapFrom(x => new List<PayloadPaymentDeduction>()))
                .ForAllOtherMembers(o => o.Ignore());

            // Cur columns fill the Current fields and Hol columns the Advanced ones, so held
            // figures stay apart from the current period's. IsNotional comes from Bikflag;
            // SalarySacrifice is not set here and keeps its default.
            CreateMap<SgtblPaymentHistory, PayloadPaymentDeduction>()
                .ForMember(o => o.Description, s => s.MapFrom(x => x.Description))
                .ForMember(o => o.RateCurrent, s => s.MapFrom(x => (decimal?)x.RateAmtCur))
                .ForMember(o => o.RateAdvanced, s => s.MapFrom(x => (decimal?)x.RateAmtHol))
                .ForMember(o => o.HoursCurrent, s => s.MapFrom(x => (decimal?)x.HrsNoCur))
                .ForMember(o => o.HoursAdvanced, s => s.MapFrom(x => (decimal?)x.HrsNoHol))
                .ForMember(o => o.Total, s => s.MapFrom(x => (decimal?)x.AmtTotal))
                .ForMember(o => o.Tax, s => s.MapFrom(x => x.TaxFlag))
                .ForMember(o => o.Ni, s => s.MapFrom(x => x.Nicflag))
                .ForMember(o => o.IsNotional, s => s.MapFrom(x => x.Bikflag))
                .ForAllOtherMembers(o => o.Ignore());

            // Uses the same columns as the payment map for rates, hours, totals and flags, but
            // sets SalarySacrifice from the row and leaves IsNotional at its default.
            CreateMap<SgtblDeductionHistory, PayloadPaymentDeduction>()
                .ForMember(o => o.Description, s => s.MapFrom(x => x.Description))
                .ForMember(o => o.RateCurrent, s => s.MapFrom(x => (decimal?)x.RateAmtCur))
                .ForMember(o => o.RateAdvanced, s => s.MapFrom(x => (decimal?)x.RateAmtHol))
                .ForMember(o => o.HoursCurrent, s => s.MapFrom(x => (decimal?)x.HrsNoCur))
                .ForMember(o => o.HoursAdvanced, s => s.MapFrom(x => (decimal?)x.HrsNoHol))
                .ForMember(o => o.Total, s => s.MapFrom(x => (decimal?)x.AmtTotal))
                .ForMember(o => o.Tax, s => s.MapFrom(x => x.TaxFlag))
                .ForMember(o => o.Ni, s => s.MapFrom(x => x.Nicflag))
                .ForMember(o => o.SalarySacrifice, s => s.MapFrom(x => x.SalarySacrifice))
                .ForAllOtherMembers(o => o.Ignore());
        }
    }
}

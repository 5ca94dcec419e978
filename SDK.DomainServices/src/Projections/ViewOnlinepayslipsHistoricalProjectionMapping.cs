/*
 * Projects historical online payslip rows into read-only projections. Each row mixes employee
 * details, period pay figures, TD totals, and a single set of payment, deduction, attachment and
 * loan columns with their Instance values. ToProjection returns an expression that copies every
 * one of these fields one to one and attaches the caller's IState to each projection, and
 * FromProjection throws, so the mapping serves reads only.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// One entity always yields exactly one projection. The single Payment, Deduction, Attach and
    /// Loan column groups and their Instance values are copied as they are, with no grouping or
    /// merging of rows.
    /// </summary>
    public class ViewOnlinepayslipsHistoricalProjectionMapping : BaseProjectionMapping<ViewOnlinepayslipsHistoricalEntity, ViewOnlinepayslipsHistoricalProjection>
    {
        /// <summary>
        /// Nothing is copied until the expression is compiled or translated. A property added to
        /// both entity and projection stays at its default on the projection until a matching
        /// assignment is added below.
        /// </summary>
        public override Expression<Func<ViewOnlinepayslipsHistoricalEntity, ViewOnlinepayslipsHistoricalProjection>> ToProjection(IState state)
        {
            // Personal fields such as EmailAddress, the address Lines and Ni are copied as stored,
            // and all money fields pass through without rounding or recalculation. For instance,
            // TotalGross is not rebuilt from the payment columns, and RndNetPay is taken as it is
            // rather than rounded here.
            return domainEntity =>
                new ViewOnlinepayslipsHistoricalProjection(state) {
                    UID = domainEntity.UID,
                    Paye = domainEntity.Paye,
                    EmailAddress = domainEntity.EmailAddress,
                    Title = domainEntity.Title,
                    Forename = domainEntity.Forename,
                    Surname = domainEntity.Surname,
                    Line1 = domainEntity.Line1,
                    Line2 = domainEntity.Line2,
                    Line3 = domainEntity.Line3,
                    Line4 = domainEntity.Line4,
                    Line5 = domainEntity.Line5,
                    Country = domainEntity.Country,
                    Postcode = domainEntity.Postcode,
                    Ni = domainEntity.Ni,
                    LeaverDate = domainEntity.LeaverDate,
                    TaxPaid = domainEntity.TaxPaid,
                    TotalAttachmentCosts = domainEntity.TotalAttachmentCosts,
                    NationalInsurance = domainEntity.NationalInsurance,
                    Pension = domainEntity.Pension,
                    Avc = domainEntity.Avc,
                    Apc = domainEntity.Apc,
                    Studentloan = domainEntity.Studentloan,
                    Postgraduateloan = domainEntity.Postgraduateloan,
                    HolidayFundPaid = domainEntity.HolidayFundPaid,
                    HolidayPay = domainEntity.HolidayPay,
                    Ssp = domainEntity.Ssp,
                    Pp = domainEntity.Pp,
                    SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
                    TaxCode = domainEntity.TaxCode,
                    Department = domainEntity.Department,
                    PaymentMethod = domainEntity.PaymentMethod,
                    PaymentPeriod = domainEntity.PaymentPeriod,
                    TotalGross = domainEntity.TotalGross,
                    GrossForTax = domainEntity.GrossForTax,
                    EarningsForNI = domainEntity.EarningsForNI,
                    PensionsInc = domainEntity.PensionsInc,
                    EmployerNI = domainEntity.EmployerNI,
                    EmployerPensionInc = domainEntity.EmployerPensionInc,
                    HolidayFundAccrued = domainEntity.HolidayFundAccrued,
                    HolidayFundCF = domainEntity.HolidayFundCF,
                    TotalGrossTD = domainEntity.TotalGrossTD,
                    GrossForTaxTD = domainEntity.GrossForTaxTD,
                    TaxPaidTD = domainEntity.TaxPaidTD,
                    EarningsForNITD = domainEntity.EarningsForNITD,
                    Nitd = domainEntity.Nitd,
                    EmployerNITD = domainEntity.EmployerNITD,
                    PayslipComment = domainEntity.PayslipComment,
                    RndNetPay = domainEntity.RndNetPay,
                    HolidayTakenTD = domainEntity.HolidayTakenTD,
                    HolidayRemainingTD = domainEntity.HolidayRemainingTD,
                    PaymentReference = domainEntity.PaymentReference,
                    PaymentDescription = domainEntity.PaymentDescription,
                    PaymentHours = domainEntity.PaymentHours,
                    PaymentRate = domainEntity.PaymentRate,
                    PaymentTotal = domainEntity.PaymentTotal,
                    DeductionReference = domainEntity.DeductionReference,
                    DeductionDescription = domainEntity.DeductionDescription,
                    DeductionHours = domainEntity.DeductionHours,
                    DeductionRate = domainEntity.DeductionRate,
                    DeductionTotal = domainEntity.DeductionTotal,
                    AttachReference = domainEntity.AttachReference,
                    AttachmentDescription = domainEntity.AttachmentDescription,
                    AttachmentTotal = domainEntity.AttachmentTotal,
                    LoanReference = domainEntity.LoanReference,
                    LoanDescription = domainEntity.LoanDescription,
                    LoanTotal = domainEntity.LoanTotal,
                    PaymentInstance = domainEntity.PaymentInstance,
                    DeductionInstance = domainEntity.DeductionInstance,
                    AttachInstance = domainEntity.AttachInstance,
                    LoanInstance = domainEntity.LoanInstance,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewOnlinepayslipsHistoricalProjection projectedEntity, ref ViewOnlinepayslipsHistoricalEntity domainEntity)
        {
            // Rejects every write-back attempt, so edits to a historical payslip projection cannot
            // be saved through this mapping.
            throw new NotSupportedException();
        }
    }
}

/*
 * Maps a ViewOnlinepayslipsEntity row onto a ViewOnlinepayslipsProjection and refuses the reverse
 * direction. ToProjection returns an expression tree rather than a finished object. The copying
 * happens only when a caller compiles that expression or hands it to a LINQ query provider. Each
 * projection built from the expression first receives the IState given to ToProjection, then has
 * every listed member copied from the entity member of the same name. FromProjection always
 * throws, so data only ever moves from entity to projection.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Pairs the entity and projection types through the generic BaseProjectionMapping and
    /// overrides both directions. The class adds no fields of its own; everything a call needs
    /// comes from its arguments.
    /// </summary>
    public class ViewOnlinepayslipsProjectionMapping :
        BaseProjectionMapping<ViewOnlinepayslipsEntity, ViewOnlinepayslipsProjection>
    {
        /// <summary>
        /// state is not stored by the class but captured by the lambda, so every projection
        /// produced from one returned expression shares that same IState object. Calling again with
        /// another state yields a separate expression. Nothing here reads state, so a null state
        /// goes straight to the projection constructor.
        /// </summary>
        public override Expression<Func<ViewOnlinepayslipsEntity, ViewOnlinepayslipsProjection>>
            ToProjection(IState state)
        {
            // The initializer runs the constructor first, then assigns members in the order
            // listed, copying each value as the entity holds it with no calculation, rounding or
            // formatting. Totals such as TotalGrossTD, RndNetPay and HolidayRemainingTD are read,
            // not derived here. A projection member missing from this list keeps its constructor
            // or type default value. If the compiled delegate is invoked with a null entity,
            // reading UID throws NullReferenceException.
            return domainEntity => new ViewOnlinepayslipsProjection(state)
            {
                UID = domainEntity.UID,
                EmailAddress = domainEntity.EmailAddress,
                Reference = domainEntity.Reference,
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
                ProcessDate = domainEntity.ProcessDate,
                PayslipUUID = domainEntity.PayslipUUID,
                Taxpaid = domainEntity.Taxpaid,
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
                PensionIncTD = domainEntity.PensionIncTD,
                EmployerNITD = domainEntity.EmployerNITD,
                EmployerPensionTD = domainEntity.EmployerPensionTD,
                EmployeePensionAPCTD = domainEntity.EmployeePensionAPCTD,
                EmployerPensionAPCTD = domainEntity.EmployerPensionAPCTD,
                PayslipComment = domainEntity.PayslipComment,
                RndNetPay = domainEntity.RndNetPay,
                HolidayTakenTD = domainEntity.HolidayTakenTD,
                HolidayRemainingTD = domainEntity.HolidayRemainingTD,
                PaymentRef = domainEntity.PaymentRef,
                PaymentDescription = domainEntity.PaymentDescription,
                PaymentHours = domainEntity.PaymentHours,
                PaymentRate = domainEntity.PaymentRate,
                PaymentTotal = domainEntity.PaymentTotal,
                DeductionRef = domainEntity.DeductionRef,
                DeductionDescription = domainEntity.DeductionDescription,
                DeductionHours = domainEntity.DeductionHours,
                DeductionRate = domainEntity.DeductionRate,
                DeductionTotal = domainEntity.DeductionTotal,
                AttachmentReference = domainEntity.AttachmentReference,
                AttachmentDescription = domainEntity.AttachmentDescription,
                AttachmentTotal = domainEntity.AttachmentTotal,
                LoanReference = domainEntity.LoanReference,
                LoanDescription = domainEntity.LoanDescription,
                LoanTotal = domainEntity.LoanTotal,
                LoanTotalTD = domainEntity.LoanTotalTD,
                PaymentInstance = domainEntity.PaymentInstance,
                DeductionInstance = domainEntity.DeductionInstance,
                AttachInstance = domainEntity.AttachInstance,
                LoanInstance = domainEntity.LoanInstance
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewOnlinepayslipsProjection projectedEntity, ref ViewOnlinepayslipsEntity domainEntity)
        {
            // Neither argument is read and the ref entity is never reassigned, so a caller that
            // catches this exception still holds its original entity reference.
            throw new NotSupportedException();
        }
    }
}

#endregion

/*
 * Converts company entities to and from the Company projection. ToProjection copies the process
 * date, staging date, last pension payment, cash rounding, retirement ages, holiday-year start,
 * the current-week flag and CsaRef. FromProjection writes the same fields back. Unlike most of the
 * other mappings, the projection here is given a UID but no Parent.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
    {
        public override Expression<Func<CompanyEntity, Company>> ToProjection(IState state)
        {
            // Parent is not set in this initializer, so it keeps whatever value the Company
            // constructor gives it.
            return domainEntity => new Company(state)
                {
                    UID = domainEntity.UID,
                    CurrentProcessDate = domainEntity.CurrentProcessDate,
                    TPRStagingDate = domainEntity.TPRStagingDate,
                    LastPensionPaymentMade = domainEntity.LastPensionPaymentMade,
                    CashRound = domainEntity.CashRound,
                    RetirementAgeMale = domainEntity.RetirementAgeMale,
                    RetirementAgeFemale = domainEntity.RetirementAgeFemale,
                    HolidayYearStartDate = domainEntity.HolidayYearStartDate,
                    IncludeCurrentWeekInSxpCalculation = domainEntity.IncludeCurrentWeekInSxpCalculation,
                    CsaRef = domainEntity.CsaRef
                };
        }

        /// <summary>
        /// Writes back every mapped field except UID. Changes to CurrentProcessDate or CashRound on
        /// the projection therefore replace the entity's values directly, without checks.
        /// </summary>
        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
        {
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate;
            domainEntity.TPRStagingDate = projectedEntity.TPRStagingDate;
            domainEntity.LastPensionPaymentMade = projectedEntity.LastPensionPaymentMade;
            domainEntity.CashRound = projectedEntity.CashRound;
            domainEntity.RetirementAgeMale = projectedEntity.RetirementAgeMale;
            domainEntity.RetirementAgeFemale = projectedEntity.RetirementAgeFemale;
            domainEntity.HolidayYearStartDate = projectedEntity.HolidayYearStartDate;
            domainEntity.IncludeCurrentWeekInSxpCalculation = projectedEntity.IncludeCurrentWeekInSxpCalculation;
            domainEntity.CsaRef = projectedEntity.CsaRef;
        }
    }
}

/*
 * Maps company settings between the stored CompanyEntity and its Company projection in both
 * directions. ToProjection returns an expression that builds a new projection bound to the given
 * state and copies each setting into it. FromProjection copies the same settings back onto an
 * existing entity. UID is only read out and never written back, so the entity keeps its own
 * identifier.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Mappings
{
    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Projections.Company>
    {
        public override Expression<Func<CompanyEntity, Projections.Company>> ToProjection(IState state)
        {
            // The lambda captures state, so each call yields an expression tied to that state. The
            // entity's CompanyUUID becomes CompanyUid on the projection.
            return (domainEntity) => new Projections.Company(state)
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
                CsaRef = domainEntity.CsaRef,
                CompanyUid = domainEntity.CompanyUUID
            };
        }

        public override void FromProjection(Projections.Company projectedEntity, ref CompanyEntity domainEntity)
        {
            // Writes go onto the caller's entity object; the ref parameter is never given a new
            // entity.
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate;
            domainEntity.TPRStagingDate = projectedEntity.TPRStagingDate;
            domainEntity.LastPensionPaymentMade = projectedEntity.LastPensionPaymentMade;
            domainEntity.CashRound = projectedEntity.CashRound;
            domainEntity.RetirementAgeMale = projectedEntity.RetirementAgeMale;
            domainEntity.RetirementAgeFemale = projectedEntity.RetirementAgeFemale;
            domainEntity.HolidayYearStartDate = projectedEntity.HolidayYearStartDate;
            domainEntity.IncludeCurrentWeekInSxpCalculation = projectedEntity.IncludeCurrentWeekInSxpCalculation;
            domainEntity.CsaRef = projectedEntity.CsaRef;
            domainEntity.CompanyUUID = projectedEntity.CompanyUid;
        }
    }
}

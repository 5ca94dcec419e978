/*
 * Converts between the stored company entity and the Company projection, which holds settings such
 * as staging and process dates, cash rounding, retirement ages and holiday-year start.
 * ToProjection yields an expression tree that builds each Company with the supplied IState.
 * FromProjection writes the settings back onto an existing entity.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.Mappings
{
    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
    {
        public override Expression<Func<CompanyEntity, Company>> ToProjection(IState state)
        {
            // UID is read here but FromProjection never writes it back.
            return domainEntity => new Company(state)
            {
                UID = domainEntity.UID,
                TPRStagingDate = domainEntity.TPRStagingDate,
                CashRound = domainEntity.CashRound,
                RetirementAgeMale = domainEntity.RetirementAgeMale,
                RetirementAgeFemale = domainEntity.RetirementAgeFemale,
                HolidayYearStartDate = domainEntity.HolidayYearStartDate,
                IncludeCurrentWeekInSxpCalculation = domainEntity.IncludeCurrentWeekInSxpCalculation,
                CurrentProcessDate = domainEntity.CurrentProcessDate,
                LastPensionPaymentMade = domainEntity.LastPensionPaymentMade,
                CompanyUUID = domainEntity.CompanyUUID,
                Name = domainEntity.Name
            };
        }

        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
        {
            // Every field except UID is copied back, including CompanyUUID and Name, so a changed
            // CompanyUUID on the projection replaces the entity's value while UID stays as it was.
            domainEntity.TPRStagingDate = projectedEntity.TPRStagingDate;
            domainEntity.CashRound = projectedEntity.CashRound;
            domainEntity.RetirementAgeMale = projectedEntity.RetirementAgeMale;
            domainEntity.RetirementAgeFemale = projectedEntity.RetirementAgeFemale;
            domainEntity.HolidayYearStartDate = projectedEntity.HolidayYearStartDate;
            domainEntity.IncludeCurrentWeekInSxpCalculation = projectedEntity.IncludeCurrentWeekInSxpCalculation;
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate;
            domainEntity.LastPensionPaymentMade = projectedEntity.LastPensionPaymentMade;
            domainEntity.CompanyUUID = projectedEntity.CompanyUUID;
            domainEntity.Name = projectedEntity.Name;
        }
    }
}

/*
 * Maps job history records between EmployeeJobHistoryEntity and EmployeeJobHistory. The expression
 * from ToProjection copies UID plus ten employment, notice, grade, SSP and end-date fields.
 * FromProjection copies those ten back onto an existing entity without touching its UID, so the
 * projection cannot re-key the record.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeJobHistoryMapping : BaseProjectionMapping<EmployeeJobHistoryEntity, EmployeeJobHistory>
    {
        /// <summary>
        /// These hooks have no bodies; without an implementing declaration, C# compiles away both
        /// the declarations and their calls.
        /// </summary>
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeJobHistoryEntity, EmployeeJobHistory>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // Nothing is copied when this line runs. The returned tree does the copying each time
            // a caller evaluates it, and it hands each new projection the captured state.
            Expression<Func<EmployeeJobHistoryEntity, EmployeeJobHistory>> result =
#pragma warning restore
                domainEntity => new EmployeeJobHistory(state)
                {
                    UID = domainEntity.UID,
                    EmploymentDetails = domainEntity.EmploymentDetails,
                    EmploymentPeriod = domainEntity.EmploymentPeriod,
                    NoticeDetails = domainEntity.NoticeDetails,
                    NoticePeriod = domainEntity.NoticePeriod,
                    Notes = domainEntity.Notes,
                    Grade = domainEntity.Grade,
                    JobTitle = domainEntity.JobTitle,
                    SSPTerms = domainEntity.SSPTerms,
                    SSPDetails = domainEntity.SSPDetails,
                    DateTo = domainEntity.DateTo
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeJobHistory projectedEntity, ref EmployeeJobHistoryEntity domainEntity)
        {
            // Each value is copied as it is, so null or default values on the projection overwrite
            // the entity's existing ones.
            domainEntity.EmploymentDetails = projectedEntity.EmploymentDetails;
            domainEntity.EmploymentPeriod = projectedEntity.EmploymentPeriod;
            domainEntity.NoticeDetails = projectedEntity.NoticeDetails;
            domainEntity.NoticePeriod = projectedEntity.NoticePeriod;
            domainEntity.Notes = projectedEntity.Notes;
            domainEntity.Grade = projectedEntity.Grade;
            domainEntity.JobTitle = projectedEntity.JobTitle;
            domainEntity.SSPTerms = projectedEntity.SSPTerms;
            domainEntity.SSPDetails = projectedEntity.SSPDetails;
            domainEntity.DateTo = projectedEntity.DateTo;
            MappingFromProjection();
        }
    }
}

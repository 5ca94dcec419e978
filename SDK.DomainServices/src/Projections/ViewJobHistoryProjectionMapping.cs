/*
 * Projects job history records for reading. The expression from ToProjection copies each listed
 * field across and gives every projection the IState passed in, while FromProjection rejects
 * writes.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewJobHistoryProjectionMapping : BaseProjectionMapping<ViewJobHistoryEntity, ViewJobHistoryProjection>
    {
        /// <summary>
        /// Because the result is an Expression, any logic added to the lambda has to be something
        /// the consuming query provider can translate whenever it runs inside a database query.
        /// </summary>
        public override Expression<Func<ViewJobHistoryEntity, ViewJobHistoryProjection>> ToProjection(IState state)
        {
            // DateFrom, DateTo and the three EmpPeriod values are copied as they stand. Nothing
            // here checks that DateFrom precedes DateTo, or works EmpPeriodUntilDate out from
            // EmpPeriodDuration and EmpPeriodTimeScale.
            return domainEntity =>
                new ViewJobHistoryProjection(state) {
                    UID = domainEntity.UID,
                    JobTitle = domainEntity.JobTitle,
                    DateFrom = domainEntity.DateFrom,
                    DateTo = domainEntity.DateTo,
                    Grade = domainEntity.Grade,
                    Department = domainEntity.Department,
                    CostCentre = domainEntity.CostCentre,
                    YearlySalary = domainEntity.YearlySalary,
                    FullTime = domainEntity.FullTime,
                    ContractedHours = domainEntity.ContractedHours,
                    Notes = domainEntity.Notes,
                    DepartmentRef = domainEntity.DepartmentRef,
                    CostCentreRef = domainEntity.CostCentreRef,
                    NoticePeriod = domainEntity.NoticePeriod,
                    NoticeDetails = domainEntity.NoticeDetails,
                    EmploymentPeriod = domainEntity.EmploymentPeriod,
                    EmploymentDetails = domainEntity.EmploymentDetails,
                    SSPTerms = domainEntity.SSPTerms,
                    SSPDetails = domainEntity.SSPDetails,
                    EmpPeriodUntilDate = domainEntity.EmpPeriodUntilDate,
                    EmpPeriodDuration = domainEntity.EmpPeriodDuration,
                    EmpPeriodTimeScale = domainEntity.EmpPeriodTimeScale,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewJobHistoryProjection projectedEntity, ref ViewJobHistoryEntity domainEntity)
        {
            // Any attempt to save an edited job history projection through this mapping ends in
            // this exception.
            throw new NotSupportedException();
        }
    }
}

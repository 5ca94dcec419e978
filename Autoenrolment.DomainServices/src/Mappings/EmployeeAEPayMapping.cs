/*
 * Maps employee pay-value entities to the EmployeeAEPay projection. The projection carries
 * qualifying earnings, including holiday and for-assessment variants, the employee, employer and
 * total minimums with their holiday variants, the job-holder and auto-enrolment statuses, and the
 * process date. FromProjection writes all thirteen values back. Totals are copied as stored, so no
 * sum is checked or recomputed here.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeeAEPayMapping : BaseProjectionMapping<EmployeePayValuesEntity, EmployeeAEPay>
    {
        /// <summary>
        /// The state is captured by the expression, and each projection is constructed with it
        /// before its properties are assigned.
        /// </summary>
        public override Expression<Func<EmployeePayValuesEntity, EmployeeAEPay>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeAEPay(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent, 
                    HolPrd = domainEntity.HolPrd,
                    QualifyingEarnings = domainEntity.QualifyingEarnings,
                    QualifyingEarningsHol = domainEntity.QualifyingEarningsHol,
                    QualifyingEarningsForAssessment = domainEntity.QualifyingEarningsForAssessment,
                    EmployeeMinimum = domainEntity.EmployeeMinimum,
                    EmployerMinimum = domainEntity.EmployerMinimum,
                    TotalMinimum = domainEntity.TotalMinimum,
                    EmployeeMinimumHol = domainEntity.EmployeeMinimumHol,
                    EmployerMinimumHol = domainEntity.EmployerMinimumHol,
                    TotalMinimumHol = domainEntity.TotalMinimumHol,
                    JobHolderStatus = domainEntity.JobHolderStatus,
                    AutoEnrolmentStatus = domainEntity.AutoEnrolmentStatus,
                    ProcessDate = domainEntity.ProcessDate
                };
        }

        /// <summary>
        /// Writes back every pay value and status except UID and Parent. This includes ProcessDate,
        /// so the stored process date of the record follows the projection.
        /// </summary>
        public override void FromProjection(EmployeeAEPay projectedEntity, ref EmployeePayValuesEntity domainEntity)
        {
            domainEntity.HolPrd = projectedEntity.HolPrd;
            domainEntity.QualifyingEarnings = projectedEntity.QualifyingEarnings;
            domainEntity.QualifyingEarningsHol = projectedEntity.QualifyingEarningsHol;
            domainEntity.QualifyingEarningsForAssessment = projectedEntity.QualifyingEarningsForAssessment;
            domainEntity.EmployeeMinimum = projectedEntity.EmployeeMinimum;
            domainEntity.EmployerMinimum = projectedEntity.EmployerMinimum;
            domainEntity.TotalMinimum = projectedEntity.TotalMinimum;
            domainEntity.EmployeeMinimumHol = projectedEntity.EmployeeMinimumHol;
            domainEntity.EmployerMinimumHol = projectedEntity.EmployerMinimumHol;
            domainEntity.TotalMinimumHol = projectedEntity.TotalMinimumHol;
            domainEntity.JobHolderStatus = projectedEntity.JobHolderStatus;
            domainEntity.AutoEnrolmentStatus = projectedEntity.AutoEnrolmentStatus;
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
        }
    }
}

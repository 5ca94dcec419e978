/*
 * Maps the employee auto-enrolment entity to a projection carrying UID, Parent and DateCompleted,
 * and writes DateCompleted back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeeAEMapping : BaseProjectionMapping<EmployeeAutoEnrolmentEntity, EmployeeAE>
    {
        public override Expression<Func<EmployeeAutoEnrolmentEntity, EmployeeAE>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeAE(state)
                {
                    UID = domainEntity.UID, 
                    Parent = domainEntity.Parent, 
                    DateCompleted = domainEntity.DateCompleted
                };
        }

        /// <summary>
        /// DateCompleted is the only value copied. Every other property of the entity keeps its
        /// stored value.
        /// </summary>
        public override void FromProjection(EmployeeAE projectedEntity, ref EmployeeAutoEnrolmentEntity domainEntity)
        {
            domainEntity.DateCompleted = projectedEntity.DateCompleted;
        }
    }
}

/*
 * Maps employee payment entities to a projection carrying UID, Parent and AmtTotal, and copies
 * AmtTotal back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeePaymentMapping : BaseProjectionMapping<EmployeePaymentEntity, EmployeePayment>
    {
        public override Expression<Func<EmployeePaymentEntity, EmployeePayment>> ToProjection(IState state)
        {
            return domainEntity => new EmployeePayment(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    AmtTotal = domainEntity.AmtTotal
                };

        }

        /// <summary>
        /// AmtTotal is copied as a single stored value. No component amounts are read or summed
        /// here, and UID and Parent are left as they were.
        /// </summary>
        public override void FromProjection(EmployeePayment projectedEntity, ref EmployeePaymentEntity domainEntity) 
        {
            domainEntity.AmtTotal = projectedEntity.AmtTotal;
        }
    }
}

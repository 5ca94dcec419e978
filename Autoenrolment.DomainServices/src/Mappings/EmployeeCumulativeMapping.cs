/*
 * Maps the cumulative entity to a projection that carries only UID and Parent.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeeCumulativeMapping : BaseProjectionMapping<EmployeeCumulativeEntity, EmployeeCumulative>
    {
        public override Expression<Func<EmployeeCumulativeEntity, EmployeeCumulative>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeCumulative(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                };
        }

        /// <summary>
        /// The body is empty, so calling it leaves the entity exactly as it was. The projection has
        /// no writable values to copy back.
        /// </summary>
        public override void FromProjection(EmployeeCumulative projectedEntity, ref EmployeeCumulativeEntity domainEntity) 
        {
        }
    }
}

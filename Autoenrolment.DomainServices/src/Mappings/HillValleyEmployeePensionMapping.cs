using System;
using System.Linq;
using SDK.DomainServices;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Mappings
{
    /// <summary>
    /// The HillValley mapping for persistence of the SDK.DomainServices.EmployeePensionEntity
    /// </summary>
    public class HillValleyEmployeePensionMapping : BaseProjectionMapping<EmployeePensionEntity, HillValleyEmployeePension>
    {

        /// <summary>
        /// Maps from the domain entity
        /// </summary>
        /// <param name="state">The State of the DomainEntities</param>
        /// <returns>A Lambda expression to define how to get to the projection, the generic from the Mapping information abstraction and the concrete from the mapping itself</returns>
        public override Expression<Func<EmployeePensionEntity, HillValleyEmployeePension>> ToProjection(IState state)
        {
            // Built as an expression tree rather than a delegate, so every member here must be
            // expressible in one. Reference and JoinedScheme are read from the identifier through
            // an "as" cast. If the UID is any other identifier type, the cast gives null and
            // reading the member throws when the compiled expression runs.
            return domainEntity => new HillValleyEmployeePension(state)
            {
                UID = domainEntity.UID,

                Reference = (domainEntity.UID as EmployeePensionIdentifier).SchemeReference,
                Parent = domainEntity.Parent,
                JoinedScheme = (domainEntity.UID as EmployeePensionIdentifier).JoinedScheme,

                LeftScheme = domainEntity.LeftScheme,
                ActiveMembershipAchieved = domainEntity.ActiveMembershipAchieved,
                ContractuallyEnrolled = domainEntity.ContractuallyEnrolled,
            };
        }

        /// <summary>
        /// Maps from the mapping abstraction to the entity
        /// </summary>
        /// <param name="projectedEntity">The projection value</param>
        /// <param name="domainEntity">The Domain Entity retrieved from the mapping repository</param>
        public override void FromProjection(HillValleyEmployeePension projectedEntity, ref EmployeePensionEntity domainEntity)
        {
            
            // Only the mutable membership fields are copied back. UID, Parent, Reference and
            // JoinedScheme stay as the domain entity already has them, because Reference and
            // JoinedScheme are part of the identifier.
            domainEntity.LeftScheme = projectedEntity.LeftScheme;
            domainEntity.ActiveMembershipAchieved = projectedEntity.ActiveMembershipAchieved;
            domainEntity.ContractuallyEnrolled = projectedEntity.ContractuallyEnrolled;
        }
    }
}

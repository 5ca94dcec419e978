/*
 * Maps loan types between LoanTypeEntity and LoanType. ToProjection returns an expression that
 * copies UID and Description, and FromProjection copies Description back without touching UID.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class LoanTypeMapping : BaseProjectionMapping<LoanTypeEntity, LoanType>
    {
        /// <summary>
        /// These hooks are declared without a body; with no implementing declaration, the compiler
        /// drops them and their calls.
        /// </summary>
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<LoanTypeEntity, LoanType>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            Expression<Func<LoanTypeEntity, LoanType>> result =
#pragma warning restore
                domainEntity => new LoanType(state)
                {
                    UID = domainEntity.UID,
                    Description = domainEntity.Description
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(LoanType projectedEntity, ref LoanTypeEntity domainEntity)
        {
            // A null argument throws before anything is written.
            domainEntity.Description = projectedEntity.Description;
            MappingFromProjection();
        }
    }
}

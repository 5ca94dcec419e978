/*
 * Maps forecast records between ForecastEntity and Forecast. The expression from ToProjection
 * copies UID, DeptCCName, DeptCCUserDefRef, NameOfChange and PaymentName. FromProjection copies
 * the four non-key fields back without altering UID.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class ForecastMapping : BaseProjectionMapping<ForecastEntity, Forecast>
    {
        /// <summary>
        /// No body is given; absent an implementing declaration, C# removes these hooks and every
        /// call to them.
        /// </summary>
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<ForecastEntity, Forecast>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            Expression<Func<ForecastEntity, Forecast>> result =
#pragma warning restore
                domainEntity => new Forecast(state)
                {
                    UID = domainEntity.UID,
                    DeptCCName = domainEntity.DeptCCName,
                    DeptCCUserDefRef = domainEntity.DeptCCUserDefRef,
                    NameOfChange = domainEntity.NameOfChange,
                    PaymentName = domainEntity.PaymentName
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(Forecast projectedEntity, ref ForecastEntity domainEntity)
        {
            // The entity's UID is kept, so the projection cannot move these values to another
            // record.
            domainEntity.DeptCCName = projectedEntity.DeptCCName;
            domainEntity.DeptCCUserDefRef = projectedEntity.DeptCCUserDefRef;
            domainEntity.NameOfChange = projectedEntity.NameOfChange;
            domainEntity.PaymentName = projectedEntity.PaymentName;
            MappingFromProjection();
        }
    }
}

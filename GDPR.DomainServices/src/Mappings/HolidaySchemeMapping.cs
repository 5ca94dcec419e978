/*
 * Maps holiday schemes between HolidaySchemeEntity and HolidayScheme. The expression copies UID
 * and Description out, and FromProjection copies Description back while leaving UID alone.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class HolidaySchemeMapping : BaseProjectionMapping<HolidaySchemeEntity, HolidayScheme>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<HolidaySchemeEntity, HolidayScheme>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // Evaluation is deferred: nothing is read until the returned tree is compiled or
            // translated, and every projection it builds holds the state passed here.
            Expression<Func<HolidaySchemeEntity, HolidayScheme>> result =
#pragma warning restore
                domainEntity => new HolidayScheme(state)
                {
                    UID = domainEntity.UID,
                    Description = domainEntity.Description
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(HolidayScheme projectedEntity, ref HolidaySchemeEntity domainEntity)
        {
            // A null description is copied like any other value.
            domainEntity.Description = projectedEntity.Description;
            MappingFromProjection();
        }
    }
}

/*
 * Maps GARRADEX pension records between the entity and the projection. The expression copies UID,
 * Parent and SDNumber into a new projection. FromProjection copies SDNumber back only, so the
 * entity's identity and parent link stay fixed.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeGARRADEXPensionInfoMapping : BaseProjectionMapping<EmployeeGARRADEXPensionInfoEntity, EmployeeGARRADEXPensionInfo>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeGARRADEXPensionInfoEntity, EmployeeGARRADEXPensionInfo>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The lambda captures state, so every projection built from this one expression shares
            // that same object.
            Expression<Func<EmployeeGARRADEXPensionInfoEntity, EmployeeGARRADEXPensionInfo>> result =
#pragma warning restore
                domainEntity => new EmployeeGARRADEXPensionInfo(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    SDNumber = domainEntity.SDNumber
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeGARRADEXPensionInfo projectedEntity, ref EmployeeGARRADEXPensionInfoEntity domainEntity)
        {
            // Parent is not carried in this direction, so a changed Parent on the projection is
            // ignored.
            domainEntity.SDNumber = projectedEntity.SDNumber;
            MappingFromProjection();
        }
    }
}

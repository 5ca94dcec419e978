/*
 * ToProjection builds a Settings carrying the row's UID and Parent plus four settings values, and
 * FromProjection copies those four values back onto the existing row without touching its
 * identity.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// Maps company pension settings, renaming stored columns to shorter projection names, for
    /// example GARRADEXPensionsEnabled becomes Enabled.
    /// </summary>
    public class SettingsMapping : BaseProjectionMapping<GARRADEXPensionsCompanySettingEntity, Settings>
    {
        public override Expression<Func<GARRADEXPensionsCompanySettingEntity, Settings>> ToProjection(IState state)
        {
            // The state argument is captured by the expression, so every Settings it creates
            // shares it.
            return domainEntity => new Settings(state)
                                       {
                                           UID = domainEntity.UID,
                                           Parent = domainEntity.Parent,
                                           Enabled = domainEntity.GARRADEXPensionsEnabled,
                                           SconRef = domainEntity.GARRADEXSconRef,
                                           EconRef = domainEntity.GARRADEXEconRef,
                                           EmployerType = domainEntity.EmployerType
                                       };
        }

        public override void FromProjection(Settings projectedEntity, ref GARRADEXPensionsCompanySettingEntity domainEntity)
        {
            // Reverses the renaming used in ToProjection, with each projection property written to
            // its matching stored column.
            domainEntity.GARRADEXPensionsEnabled = projectedEntity.Enabled;
            domainEntity.GARRADEXSconRef = projectedEntity.SconRef;
            domainEntity.GARRADEXEconRef = projectedEntity.EconRef;
            domainEntity.EmployerType = projectedEntity.EmployerType;
        }
    }

}

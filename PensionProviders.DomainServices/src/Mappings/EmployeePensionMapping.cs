/*
 * Maps between EmployeePensionEntity and the EmployeePension projection as a plain field-for-field
 * copy, with no derived values or null guards. ToProjection yields an expression carrying
 * identity, contribution amounts and their advanced counterparts, override and percentage-fix
 * settings, deferred amounts, provider-notification flags and pensionable earnings. FromProjection
 * copies the same fields back except UID and Parent. The two lists must be kept in step, because a
 * property added to only one side silently fails to round-trip.
 */
namespace PensionProviders.DomainServices.Mappings
{
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Linq.Expressions;
    using Proj = PensionProviders.DomainServices.Projections;

    public class EmployeePensionMapping : BaseProjectionMapping<EmployeePensionEntity, Proj.EmployeePension>
    {
        public EmployeePensionMapping() : base() { }

        public override Expression<Func<EmployeePensionEntity, Proj.EmployeePension>> ToProjection(IState state)
        {
            // The lambda captures state, so each projection from one returned expression shares
            // that IState. UID and Parent are set here only, so the projection carries the
            // entity's identity and FromProjection never changes it.
            return domainEntity => new Proj.EmployeePension(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                LeftScheme = domainEntity.LeftScheme,
                EmployeeAmount = domainEntity.EmployeeAmount,
                EmployerAmount = domainEntity.EmployerAmount,
                SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
                EmployeeAmountAdvanced = domainEntity.EmployeeAmountAdvanced,
                EmployerAmountAdvanced =domainEntity.EmployerAmountAdvanced,
                SalarySacrificeAmountAdvanced = domainEntity.SalarySacrificeAmountAdvanced,
                PrimaryScheme = domainEntity.PrimaryScheme,
                EmployeeSchemeReference = domainEntity.EmployeeSchemeReference,
                OverrideCompanyScheme = domainEntity.OverrideCompanyScheme,
                LocalEmployerPercentageFixFlag = domainEntity.LocalEmployerPercentageFixFlag,
                LocalEmployerPercentageFixAmount = domainEntity.LocalEmployerPercentageFixAmount,
                LocalEmployeePercentageFixFlag = domainEntity.LocalEmployeePercentageFixFlag,
                LocalEmployeePercentageFixAmount = domainEntity.LocalEmployeePercentageFixAmount,
                EmployeeOverrideAmount = domainEntity.EmployeeOverrideAmount,
                EmployerOverrideAmount = domainEntity.EmployerOverrideAmount,
                DeferredLeftScheme = domainEntity.DeferredLeftScheme,
                ActiveMembershipAchieved = domainEntity.ActiveMembershipAchieved,
                Override = domainEntity.Override,
                AVCAmount = domainEntity.AVCAmount,
                AVCAmountAdvanced = domainEntity.AVCAmountAdvanced,
                DeferredEmployeeAmount = domainEntity.DeferredEmployeeAmount,
                DeferredEmployerAmount = domainEntity.DeferredEmployerAmount,
                DeductDeferredAmounts = domainEntity.DeductDeferredAmounts,
                ProviderNotifiedJoined = domainEntity.ProviderNotifiedJoined,
                ProviderNotifiedLeft = domainEntity.ProviderNotifiedLeft,
                EmployeePensionableEarnings = domainEntity.EmployeePensionableEarnings,
                EmployerPensionableEarnings = domainEntity.EmployerPensionableEarnings,
                EmployeePensionableEarningsAdvanced = domainEntity.EmployeePensionableEarningsAdvanced,
                EmployerPensionableEarningsAdvanced = domainEntity.EmployerPensionableEarningsAdvanced
            };
        }

        /// <summary>
        /// Writes onto the existing entity passed by ref rather than replacing it, so fields not
        /// listed here keep their current values. A null projection or entity throws
        /// NullReferenceException at the first assignment.
        /// </summary>
        public override void FromProjection(Proj.EmployeePension projectedEntity, ref EmployeePensionEntity domainEntity)
        {
            domainEntity.LeftScheme = projectedEntity.LeftScheme;
            // Base and advanced amounts are separate fields copied independently, and neither is
            // computed from the other here.
            domainEntity.EmployeeAmount = projectedEntity.EmployeeAmount;
            domainEntity.EmployerAmount = projectedEntity.EmployerAmount;
            domainEntity.SalarySacrificeAmount = projectedEntity.SalarySacrificeAmount;
            domainEntity.EmployeeAmountAdvanced = projectedEntity.EmployeeAmountAdvanced;
            domainEntity.EmployerAmountAdvanced = projectedEntity.EmployerAmountAdvanced;
            domainEntity.SalarySacrificeAmountAdvanced = projectedEntity.SalarySacrificeAmountAdvanced;
            domainEntity.PrimaryScheme = projectedEntity.PrimaryScheme;
            domainEntity.EmployeeSchemeReference = projectedEntity.EmployeeSchemeReference;
            domainEntity.OverrideCompanyScheme = projectedEntity.OverrideCompanyScheme;
            // Each percentage-fix flag is copied alongside its amount. Nothing here checks that an
            // amount is present only when its flag is set.
            domainEntity.LocalEmployerPercentageFixFlag = projectedEntity.LocalEmployerPercentageFixFlag;
            domainEntity.LocalEmployerPercentageFixAmount = projectedEntity.LocalEmployerPercentageFixAmount;
            domainEntity.LocalEmployeePercentageFixFlag = projectedEntity.LocalEmployeePercentageFixFlag;
            domainEntity.LocalEmployeePercentageFixAmount = projectedEntity.LocalEmployeePercentageFixAmount;
            // Override amounts and the Override value are copied as given; nothing here applies
            // them to the base amounts.
            domainEntity.EmployeeOverrideAmount = projectedEntity.EmployeeOverrideAmount;
            domainEntity.EmployerOverrideAmount = projectedEntity.EmployerOverrideAmount;
            domainEntity.DeferredLeftScheme = projectedEntity.DeferredLeftScheme;
            domainEntity.ActiveMembershipAchieved = projectedEntity.ActiveMembershipAchieved;
            domainEntity.Override = projectedEntity.Override;
            domainEntity.AVCAmount = projectedEntity.AVCAmount;
            domainEntity.AVCAmountAdvanced = projectedEntity.AVCAmountAdvanced;
            // Deferred amounts travel with DeductDeferredAmounts unchanged, and no deduction is
            // performed during mapping.
            domainEntity.DeferredEmployeeAmount = projectedEntity.DeferredEmployeeAmount;
            domainEntity.DeferredEmployerAmount = projectedEntity.DeferredEmployerAmount;
            domainEntity.DeductDeferredAmounts = projectedEntity.DeductDeferredAmounts;
            // Provider-notification flags round-trip, so any value set on the projection reaches
            // the entity once FromProjection runs.
            domainEntity.ProviderNotifiedJoined = projectedEntity.ProviderNotifiedJoined;
            domainEntity.ProviderNotifiedLeft = projectedEntity.ProviderNotifiedLeft;
            // Employee and employer pensionable earnings, base and advanced, are the last fields
            // copied, matching the end of the ToProjection list.
            domainEntity.EmployeePensionableEarnings = projectedEntity.EmployeePensionableEarnings;
            domainEntity.EmployerPensionableEarnings = projectedEntity.EmployerPensionableEarnings;
            domainEntity.EmployeePensionableEarningsAdvanced = projectedEntity.EmployeePensionableEarningsAdvanced;
            domainEntity.EmployerPensionableEarningsAdvanced = projectedEntity.EmployerPensionableEarningsAdvanced;
        }
    }
}

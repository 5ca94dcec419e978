/*
 * Converts between stored employee pension entities and EmployeePension projections. These hold
 * scheme membership flags; employee, employer and salary-sacrifice amounts with their advanced
 * counterparts; local percentage fix settings; and override amounts. ToProjection returns an
 * expression tree that builds each projection with the caller's IState and also copies UID and
 * Parent. FromProjection writes every other mapped field onto an existing entity. A field added to
 * one method and not the other is either never loaded or never saved.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.Mappings
{
    public class EmployeePensionMapping : BaseProjectionMapping<EmployeePensionEntity, EmployeePension>
    {
        public override Expression<Func<EmployeePensionEntity, EmployeePension>> ToProjection(IState state)
        {
            // UID and Parent are read here only; FromProjection never assigns them.
            return domainEntity => new EmployeePension(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,

                LeftScheme = domainEntity.LeftScheme,
                EmployeeAmount = domainEntity.EmployeeAmount,
                EmployerAmount = domainEntity.EmployerAmount,
                SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,                
                EmployeeAmountAdvanced = domainEntity.EmployeeAmountAdvanced,
                EmployerAmountAdvanced = domainEntity.EmployerAmountAdvanced,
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
            };
        }

        /// <summary>
        /// Sets members on the entity the caller passes and never replaces the reference itself.
        /// For example, a projection whose UID was changed still updates the entity, which keeps
        /// its original UID because UID is not assigned.
        /// </summary>
        public override void FromProjection(EmployeePension projectedEntity, ref EmployeePensionEntity domainEntity)
        {
            domainEntity.LeftScheme = projectedEntity.LeftScheme;
            domainEntity.EmployeeAmount = projectedEntity.EmployeeAmount;
            domainEntity.EmployerAmount = projectedEntity.EmployerAmount;
            domainEntity.SalarySacrificeAmount = projectedEntity.SalarySacrificeAmount;
            // Advanced amounts are copied as separate fields; nothing here derives them from the
            // plain amounts or checks them against those amounts.
            domainEntity.EmployeeAmountAdvanced = projectedEntity.EmployeeAmountAdvanced;
            domainEntity.EmployerAmountAdvanced = projectedEntity.EmployerAmountAdvanced;
            domainEntity.SalarySacrificeAmountAdvanced = projectedEntity.SalarySacrificeAmountAdvanced;
            domainEntity.PrimaryScheme = projectedEntity.PrimaryScheme;
            domainEntity.EmployeeSchemeReference = projectedEntity.EmployeeSchemeReference;
            domainEntity.OverrideCompanyScheme = projectedEntity.OverrideCompanyScheme;
            // Each fix flag and its amount are copied independently: a true flag with any amount,
            // or a false flag with a leftover amount, passes through unchanged.
            domainEntity.LocalEmployerPercentageFixFlag = projectedEntity.LocalEmployerPercentageFixFlag;
            domainEntity.LocalEmployerPercentageFixAmount = projectedEntity.LocalEmployerPercentageFixAmount;
            domainEntity.LocalEmployeePercentageFixFlag = projectedEntity.LocalEmployeePercentageFixFlag;
            domainEntity.LocalEmployeePercentageFixAmount = projectedEntity.LocalEmployeePercentageFixAmount;
            // Override amounts are copied as given; no link to OverrideCompanyScheme is enforced
            // here.
            domainEntity.EmployeeOverrideAmount = projectedEntity.EmployeeOverrideAmount;
            domainEntity.EmployerOverrideAmount = projectedEntity.EmployerOverrideAmount;
            domainEntity.DeferredLeftScheme = projectedEntity.DeferredLeftScheme;
            domainEntity.ActiveMembershipAchieved = projectedEntity.ActiveMembershipAchieved;
        }
    }
}

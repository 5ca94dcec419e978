/*
 * Maps a PensionHistoryEntity to the PensionHistory projection and back, covering contributions,
 * advanced and deferred amounts, pensionable earnings, a description, a reference and the
 * deduct-deferred flag. Each property keeps the same name on both sides and is copied without
 * conversion or null handling. UID and Parent go out to the projection only. A property added to
 * both types needs a line in each method to round-trip.
 */
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Mappings
{
    public class PensionHistoryMapping : BaseProjectionMapping<PensionHistoryEntity, PensionHistory>
    {
        /// <summary>
        /// IState is written with its full namespace because this file imports SDK.DomainServices
        /// but not SDK.DomainServices.Interfaces.
        /// </summary>
        public override Expression<Func<PensionHistoryEntity, PensionHistory>> ToProjection(SDK.DomainServices.Interfaces.IState state)
        {
            // The lambda captures the state and hands it to each PensionHistory the expression
            // builds.
            return domainEntity => new PensionHistory(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                ProcessDate = domainEntity.ProcessDate,
                EmployeeContributionAmount = domainEntity.EmployeeContributionAmount,
                EmployerContributionAmount = domainEntity.EmployerContributionAmount,
                EmployeeAdditionalVoluntaryContributionAmount = domainEntity.EmployeeAdditionalVoluntaryContributionAmount,
                SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
                EmployeeAdvancedAmount = domainEntity.EmployeeAdvancedAmount,
                EmployerAdvancedAmount = domainEntity.EmployerAdvancedAmount,
                AdditionalVoluntaryContributionAdvancedamount = domainEntity.AdditionalVoluntaryContributionAdvancedamount,
                SalarySacrificeAdvancedAmount = domainEntity.SalarySacrificeAdvancedAmount,
                Description = domainEntity.Description,
                DeductDeferredAmounts = domainEntity.DeductDeferredAmounts,
                DeferredEmployeeAmount = domainEntity.DeferredEmployeeAmount,
                DeferredEmployerAmount = domainEntity.DeferredEmployerAmount,
                EmployeeReference = domainEntity.EmployeeReference,
                EmployeePensionableEarnings = domainEntity.EmployeePensionableEarnings,
                EmployerPensionableEarnings = domainEntity.EmployerPensionableEarnings,
                EmployeePensionableEarningsAdvanced = domainEntity.EmployeePensionableEarningsAdvanced,
                EmployerPensionableEarningsAdvanced = domainEntity.EmployerPensionableEarningsAdvanced
            };
        }

        /// <summary>
        /// Writes every data property back in the same order ToProjection reads them, ProcessDate
        /// included, so an edited process date reaches the entity.
        /// </summary>
        public override void FromProjection(PensionHistory projectedEntity, ref PensionHistoryEntity domainEntity)
        {
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
            domainEntity.EmployeeContributionAmount = projectedEntity.EmployeeContributionAmount;
            domainEntity.EmployerContributionAmount = projectedEntity.EmployerContributionAmount;
            domainEntity.EmployeeAdditionalVoluntaryContributionAmount = projectedEntity.EmployeeAdditionalVoluntaryContributionAmount;
            domainEntity.SalarySacrificeAmount = projectedEntity.SalarySacrificeAmount;
            domainEntity.EmployeeAdvancedAmount = projectedEntity.EmployeeAdvancedAmount;
            domainEntity.EmployerAdvancedAmount = projectedEntity.EmployerAdvancedAmount;
            domainEntity.AdditionalVoluntaryContributionAdvancedamount = projectedEntity.AdditionalVoluntaryContributionAdvancedamount;
            domainEntity.SalarySacrificeAdvancedAmount = projectedEntity.SalarySacrificeAdvancedAmount;
            domainEntity.Description = projectedEntity.Description;
            // The deferred amounts are copied alongside DeductDeferredAmounts as separate values;
            // this method does not apply the flag to them or recompute any total.
            domainEntity.DeductDeferredAmounts = projectedEntity.DeductDeferredAmounts;
            domainEntity.DeferredEmployeeAmount = projectedEntity.DeferredEmployeeAmount;
            domainEntity.DeferredEmployerAmount = projectedEntity.DeferredEmployerAmount;
            domainEntity.EmployeeReference = projectedEntity.EmployeeReference;
            // Employee and employer pensionable earnings and their advanced counterparts are four
            // independent values; none is derived from another here.
            domainEntity.EmployeePensionableEarnings = projectedEntity.EmployeePensionableEarnings;
            domainEntity.EmployerPensionableEarnings = projectedEntity.EmployerPensionableEarnings;
            domainEntity.EmployeePensionableEarningsAdvanced = projectedEntity.EmployeePensionableEarningsAdvanced;
            domainEntity.EmployerPensionableEarningsAdvanced = projectedEntity.EmployerPensionableEarningsAdvanced;
        }
    }
}

/*
 * Maps between PensionHistoryEntity and the PensionHistory projection by copying each field across
 * unchanged. The fields are the process date, the contribution, voluntary-contribution and
 * salary-sacrifice amounts with their advanced forms, the description, deferred amounts, the
 * qualifying-earnings and salary-sacrifice switches, the employee reference and pensionable
 * earnings. ToProjection also sets UID and Parent, while FromProjection writes every other listed
 * field back onto the existing entity. Any property added to one method needs the same line in the
 * other.
 */
namespace PensionProviders.DomainServices.Mappings
{
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using System;
    using System.Linq.Expressions;
    using Proj = PensionProviders.DomainServices.Projections;

    public class PensionHistoryMapping : BaseProjectionMapping<PensionHistoryEntity, Proj.PensionHistory>
    {
        public PensionHistoryMapping() : base() { }

        public override Expression<Func<PensionHistoryEntity, Proj.PensionHistory>> ToProjection(IState state)
        {
            // The lambda captures state, so all projections built from one returned expression
            // share that IState instance. No value is derived or null-guarded.
            return domainEntity => new Proj.PensionHistory(state)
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
                UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
                SalarySacrifice = domainEntity.SalarySacrifice,
                EmployeeReference = domainEntity.EmployeeReference,
                EmployeePensionableEarnings = domainEntity.EmployeePensionableEarnings,
                EmployerPensionableEarnings = domainEntity.EmployerPensionableEarnings,
                EmployeePensionableEarningsAdvanced = domainEntity.EmployeePensionableEarningsAdvanced,
                EmployerPensionableEarningsAdvanced = domainEntity.EmployerPensionableEarningsAdvanced
            };
        }

        /// <summary>
        /// Leaves UID and Parent as they are and overwrites the rest. A null projection or entity
        /// throws NullReferenceException at the first assignment.
        /// </summary>
        public override void FromProjection(Proj.PensionHistory projectedEntity, ref PensionHistoryEntity domainEntity)
        {
            // ProcessDate is overwritten as well, so editing it on the projection changes the
            // entity's date.
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
            domainEntity.EmployeeContributionAmount = projectedEntity.EmployeeContributionAmount;
            domainEntity.EmployerContributionAmount = projectedEntity.EmployerContributionAmount;
            domainEntity.EmployeeAdditionalVoluntaryContributionAmount = projectedEntity.EmployeeAdditionalVoluntaryContributionAmount;
            domainEntity.SalarySacrificeAmount = projectedEntity.SalarySacrificeAmount;
            domainEntity.EmployeeAdvancedAmount = projectedEntity.EmployeeAdvancedAmount;
            domainEntity.EmployerAdvancedAmount = projectedEntity.EmployerAdvancedAmount;
            domainEntity.AdditionalVoluntaryContributionAdvancedamount = projectedEntity.AdditionalVoluntaryContributionAdvancedamount;
            domainEntity.SalarySacrificeAdvancedAmount = projectedEntity.SalarySacrificeAdvancedAmount;
            // Description is copied as it is, including null.
            domainEntity.Description = projectedEntity.Description;
            domainEntity.DeductDeferredAmounts = projectedEntity.DeductDeferredAmounts;
            domainEntity.DeferredEmployeeAmount = projectedEntity.DeferredEmployeeAmount;
            domainEntity.DeferredEmployerAmount = projectedEntity.DeferredEmployerAmount;
            // UseQualifyingEarnings and SalarySacrifice are copied as switches only; the amounts
            // above are not recalculated from them.
            domainEntity.UseQualifyingEarnings = projectedEntity.UseQualifyingEarnings;
            domainEntity.SalarySacrifice = projectedEntity.SalarySacrifice;
            // EmployeeReference is a plain copied field here, unlike the Employee mapping, which
            // reads its Reference from the UID.
            domainEntity.EmployeeReference = projectedEntity.EmployeeReference;
            domainEntity.EmployeePensionableEarnings = projectedEntity.EmployeePensionableEarnings;
            domainEntity.EmployerPensionableEarnings = projectedEntity.EmployerPensionableEarnings;
            domainEntity.EmployeePensionableEarningsAdvanced = projectedEntity.EmployeePensionableEarningsAdvanced;
            domainEntity.EmployerPensionableEarningsAdvanced = projectedEntity.EmployerPensionableEarningsAdvanced;
        }
    }
}

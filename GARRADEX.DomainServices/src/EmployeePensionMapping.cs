/*
 * Maps between a stored employee pension entity and its EmployeePension projection in both
 * directions. ToProjection copies UID, Parent and eighteen scheme settings and amounts;
 * FromProjection writes the same eighteen back onto an existing entity. A property added to
 * EmployeePension has to be listed in both methods, or it is either never read or never saved.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class EmployeePensionMapping : BaseProjectionMapping<EmployeePensionEntity, EmployeePension>
    {
        public override Expression<Func<EmployeePensionEntity, EmployeePension>> ToProjection(IState state)
        {
            // Values are copied without substitution, unlike EmployeePayMapping, which turns
            // missing amounts into 0. Whatever the entity holds, including null where a property
            // allows it, reaches the projection unchanged. The returned expression captures state
            // for every projection it creates.
            return domainEntity => new EmployeePension(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                PrimaryScheme = domainEntity.PrimaryScheme,
                EmployeeAmount = domainEntity.EmployeeAmount,
                EmployerAmount = domainEntity.EmployerAmount,
                EmployeeAmountAdvanced = domainEntity.EmployeeAmountAdvanced,
                EmployerAmountAdvanced = domainEntity.EmployerAmountAdvanced,
                EmployeeAPCAmount = domainEntity.EmployeeAPCAmount,
                EmployeeAPCAmountAdvanced = domainEntity.EmployeeAPCAmountAdvanced,
                EmployerAPCAmount = domainEntity.EmployerAPCAmount,
                EmployerAPCAmountAdvanced = domainEntity.EmployerAPCAmountAdvanced,
                OverrideCompanyScheme = domainEntity.OverrideCompanyScheme,
                LocalEmployeePercentageFixAmount = domainEntity.LocalEmployeePercentageFixAmount,
                LocalEmployeePercentageFixFlag = domainEntity.LocalEmployeePercentageFixFlag,
                LocalEmployerPercentageFixAmount = domainEntity.LocalEmployerPercentageFixAmount,
                LocalEmployerPercentageFixFlag = domainEntity.LocalEmployerPercentageFixFlag,
                LeftScheme = domainEntity.LeftScheme,
                EmployeeOverrideAmount = domainEntity.EmployeeOverrideAmount,
                Override = domainEntity.Override,
                ContractuallyEnrolled = domainEntity.ContractuallyEnrolled
            };
        }

        /// <summary>
        /// Updates the caller's entity in place, property by property; the ref is never reassigned.
        /// UID and Parent are not written, so identity and parent cannot be changed through the
        /// projection. Entity properties outside this list are left as they were.
        /// </summary>
        public override void FromProjection(EmployeePension projectedEntity, ref EmployeePensionEntity domainEntity)
        {
            domainEntity.PrimaryScheme = projectedEntity.PrimaryScheme;
            domainEntity.EmployeeAmount = projectedEntity.EmployeeAmount;
            domainEntity.EmployerAmount = projectedEntity.EmployerAmount;
            domainEntity.EmployeeAmountAdvanced = projectedEntity.EmployeeAmountAdvanced;
            domainEntity.EmployerAmountAdvanced = projectedEntity.EmployerAmountAdvanced;
            domainEntity.EmployeeAPCAmount = projectedEntity.EmployeeAPCAmount;
            domainEntity.EmployeeAPCAmountAdvanced = projectedEntity.EmployeeAPCAmountAdvanced;
            domainEntity.EmployerAPCAmount = projectedEntity.EmployerAPCAmount;
            domainEntity.EmployerAPCAmountAdvanced = projectedEntity.EmployerAPCAmountAdvanced;
            domainEntity.OverrideCompanyScheme = projectedEntity.OverrideCompanyScheme;
            domainEntity.LocalEmployeePercentageFixAmount = projectedEntity.LocalEmployeePercentageFixAmount;
            domainEntity.LocalEmployeePercentageFixFlag = projectedEntity.LocalEmployeePercentageFixFlag;
            domainEntity.LocalEmployerPercentageFixAmount = projectedEntity.LocalEmployerPercentageFixAmount;
            domainEntity.LocalEmployerPercentageFixFlag = projectedEntity.LocalEmployerPercentageFixFlag;
            domainEntity.LeftScheme = projectedEntity.LeftScheme;
            domainEntity.EmployeeOverrideAmount = projectedEntity.EmployeeOverrideAmount;
            // Override and EmployeeOverrideAmount are written independently; this method does not
            // check one against the other.
            domainEntity.Override = projectedEntity.Override;
            domainEntity.ContractuallyEnrolled = projectedEntity.ContractuallyEnrolled;
        }
    }
}

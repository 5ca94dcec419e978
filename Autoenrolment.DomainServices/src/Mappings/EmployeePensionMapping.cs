/*
 * Translates between the employee pension domain entity and the EmployeePension projection in both
 * directions. ToProjection builds an expression tree that creates a projection bound to the given
 * state and fills it from the entity, including two values read from the entity's composite
 * identifier. FromProjection later copies the editable values from a projection back onto an
 * existing entity. Identity values flow only outward, so a round trip leaves the entity's UID,
 * Parent, scheme reference and joined-scheme value as they were.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace Autoenrolment.DomainServices.Mappings
{
  public class EmployeePensionMapping : BaseProjectionMapping<EmployeePensionEntity, EmployeePension>
  {
    /// <summary>
    /// The result is an expression rather than a delegate, so the caller may inspect or compile it.
    /// The state argument is captured in it and passed to every projection it creates.
    /// </summary>
    public override Expression<Func<EmployeePensionEntity, EmployeePension>> ToProjection( IState state )
    {
      // Each initialiser reads one entity member, and every evaluation of the compiled expression
      // creates a new EmployeePension instance.
      return domainEntity => new EmployeePension( state )
      {
        UID = domainEntity.UID,
        Reference = (domainEntity.UID as EmployeePensionIdentifier).SchemeReference,
        Parent = domainEntity.Parent,
        JoinedScheme = (domainEntity.UID as EmployeePensionIdentifier).JoinedScheme,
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
        Override = domainEntity.Override,
        AVCAmount = domainEntity.AVCAmount,
        AVCAmountAdvanced = domainEntity.AVCAmountAdvanced,
        DeferredEmployeeAmount = domainEntity.DeferredEmployeeAmount,
        DeferredEmployerAmount = domainEntity.DeferredEmployerAmount,
        DeductDeferredAmounts = domainEntity.DeductDeferredAmounts,
        ProviderNotifiedJoined = domainEntity.ProviderNotifiedJoined,
        ProviderNotifiedLeft = domainEntity.ProviderNotifiedLeft,
        ContractuallyEnrolled = domainEntity.ContractuallyEnrolled
      };
    }

    /// <summary>
    /// Copies each settable value from the projection onto the entity passed in, field by field and
    /// with no checks. UID, Parent, Reference and JoinedScheme are not written, so the entity keeps
    /// its identity and owner. A field added to both classes must be added here and in
    /// ToProjection, or it will not survive a round trip.
    /// </summary>
    public override void FromProjection( EmployeePension projectedEntity, ref EmployeePensionEntity domainEntity )
    {
      domainEntity.LeftScheme = projectedEntity.LeftScheme;
      domainEntity.EmployeeAmount = projectedEntity.EmployeeAmount;
      domainEntity.EmployerAmount = projectedEntity.EmployerAmount;
      domainEntity.SalarySacrificeAmount = projectedEntity.SalarySacrificeAmount;
      domainEntity.EmployeeAmountAdvanced = projectedEntity.EmployeeAmountAdvanced;
      domainEntity.EmployerAmountAdvanced = projectedEntity.EmployerAmountAdvanced;
      domainEntity.SalarySacrificeAmountAdvanced = projectedEntity.SalarySacrificeAmountAdvanced;
      domainEntity.PrimaryScheme = projectedEntity.PrimaryScheme;
      domainEntity.EmployeeSchemeReference = projectedEntity.EmployeeSchemeReference;
      domainEntity.OverrideCompanyScheme = projectedEntity.OverrideCompanyScheme;
      domainEntity.LocalEmployerPercentageFixFlag = projectedEntity.LocalEmployerPercentageFixFlag;
      domainEntity.LocalEmployerPercentageFixAmount = projectedEntity.LocalEmployerPercentageFixAmount;
      domainEntity.LocalEmployeePercentageFixFlag = projectedEntity.LocalEmployeePercentageFixFlag;
      domainEntity.LocalEmployeePercentageFixAmount = projectedEntity.LocalEmployeePercentageFixAmount;
      domainEntity.EmployeeOverrideAmount = projectedEntity.EmployeeOverrideAmount;
      domainEntity.EmployerOverrideAmount = projectedEntity.EmployerOverrideAmount;
      domainEntity.DeferredLeftScheme = projectedEntity.DeferredLeftScheme;
      domainEntity.ActiveMembershipAchieved = projectedEntity.ActiveMembershipAchieved;
      domainEntity.Override = projectedEntity.Override;
      domainEntity.AVCAmount = projectedEntity.AVCAmount;
      domainEntity.AVCAmountAdvanced = projectedEntity.AVCAmountAdvanced;
      domainEntity.DeferredEmployeeAmount = projectedEntity.DeferredEmployeeAmount;
      domainEntity.DeferredEmployerAmount = projectedEntity.DeferredEmployerAmount;
      domainEntity.DeductDeferredAmounts = projectedEntity.DeductDeferredAmounts;
      domainEntity.ProviderNotifiedJoined = projectedEntity.ProviderNotifiedJoined;
      domainEntity.ProviderNotifiedLeft = projectedEntity.ProviderNotifiedLeft;
      domainEntity.ContractuallyEnrolled = projectedEntity.ContractuallyEnrolled;
    }
  }
}

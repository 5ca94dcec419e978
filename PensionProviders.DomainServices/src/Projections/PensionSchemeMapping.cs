/*
 * Maps pension scheme settings between PensionSchemeEntity and the PensionScheme projection.
 * ToProjection returns an expression that builds a new projection bound to the given state. It
 * copies the scheme's descriptive, contribution and earnings-band settings and adds a
 * PensionReference taken from the identifier. FromProjection writes the same settings back onto
 * the caller's entity in place.
 */
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Projections
{
  public class PensionSchemeMapping : BaseProjectionMapping<PensionSchemeEntity, PensionScheme>
  {
    public override Expression<Func<PensionSchemeEntity, PensionScheme>> ToProjection(IState state)
    {
      return (domainEntity) => new PensionScheme(state)
      {
        UID = domainEntity.UID, Parent = domainEntity.Parent,
        PensionDescription = domainEntity.PensionDescription,
        ProviderName = domainEntity.ProviderName,
        QualifyingScheme = domainEntity.QualifyingScheme,
        PensionType = domainEntity.PensionType,
        ProvidersReference = domainEntity.ProvidersReference, 
        SchemeReference = domainEntity.SchemeReference,
        SalarySacrifice = domainEntity.SalarySacrifice,
        UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
        IsEmployeeDeductionPercentageOrAmount = domainEntity.IsEmployeeDeductionPercentageOrAmount,
        Provider = domainEntity.Provider,
        EmployeePercentageOrAmountToDeduct = domainEntity.EmployeePercentageOrAmountToDeduct,
        EmployerPercentageOrAmountToDeduct = domainEntity.EmployerPercentageOrAmountToDeduct,
        ContractBased = domainEntity.ContractBased,
        IsEmployerDeductionPercentageOrAmount = domainEntity.IsEmployerDeductionPercentageOrAmount,
        EmployeeBandOption = domainEntity.EmployeeBandOption,
        EmployeeLowerEarnings = domainEntity.EmployeeLowerEarnings,
        EmployeeUpperEarnings = domainEntity.EmployeeUpperEarnings,
        PensionReference = ((PensionSchemeIdentifier)domainEntity.UID).PensionReference
      };
    }

    /// <summary>
    /// PensionReference is left out here because it lives in the identifier; changing it on the
    /// projection has no effect on the entity.
    /// </summary>
    public override void FromProjection(PensionScheme projectedEntity, ref PensionSchemeEntity domainEntity)
    {
      // Each assignment is independent of the others, so their order does not matter.
      domainEntity.PensionDescription = projectedEntity.PensionDescription;
      domainEntity.ProviderName = projectedEntity.ProviderName;
      domainEntity.QualifyingScheme = projectedEntity.QualifyingScheme;
      domainEntity.PensionType = projectedEntity.PensionType;
      domainEntity.ProvidersReference = projectedEntity.ProvidersReference;
      domainEntity.SchemeReference = projectedEntity.SchemeReference;
      domainEntity.SalarySacrifice = projectedEntity.SalarySacrifice;
      domainEntity.UseQualifyingEarnings = projectedEntity.UseQualifyingEarnings;
      domainEntity.IsEmployeeDeductionPercentageOrAmount = projectedEntity.IsEmployeeDeductionPercentageOrAmount;
      domainEntity.Provider = projectedEntity.Provider;
      domainEntity.EmployeePercentageOrAmountToDeduct = projectedEntity.EmployeePercentageOrAmountToDeduct;
      domainEntity.EmployerPercentageOrAmountToDeduct = projectedEntity.EmployerPercentageOrAmountToDeduct;
      domainEntity.ContractBased = projectedEntity.ContractBased;
      domainEntity.IsEmployerDeductionPercentageOrAmount = projectedEntity.IsEmployerDeductionPercentageOrAmount;
      domainEntity.EmployeeBandOption = projectedEntity.EmployeeBandOption;
      domainEntity.EmployeeLowerEarnings = projectedEntity.EmployeeLowerEarnings;
      domainEntity.EmployeeUpperEarnings = projectedEntity.EmployeeUpperEarnings;
    }
  }
}

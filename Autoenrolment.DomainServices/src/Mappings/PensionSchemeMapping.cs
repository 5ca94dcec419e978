/*
 * Maps between a stored PensionSchemeEntity and the PensionScheme projection in both directions.
 * ToProjection returns an expression tree rather than a delegate, so the caller can inspect or
 * compile it. Each projection it builds gets the IState passed in, captured by the lambda.
 * FromProjection writes the editable scheme settings back onto an existing entity. It leaves the
 * identity fields UID, Parent and the derived Reference alone, so those always come from the
 * domain entity.
 */
using System;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
  public class PensionSchemeMapping : BaseProjectionMapping<PensionSchemeEntity, PensionScheme>
  {
    /// <summary>
    /// The method that converts a domain entity to a projected instance
    /// </summary>
    /// <param name="state">The state</param>
    /// <returns>a projected instance</returns>
    public override Expression<Func<PensionSchemeEntity, PensionScheme>> ToProjection(IState state)
    {
      // Reference is read from UID through an "as" cast to PensionSchemeIdentifier. The UID must
      // be that type, or the cast yields null and reading PensionReference fails when the
      // expression runs.
      return
        domainEntity =>
        new PensionScheme(state)
        {
          UID = domainEntity.UID,
          Parent = domainEntity.Parent,
          PensionDescription = domainEntity.PensionDescription,
          ProviderName = domainEntity.ProviderName,
          QualifyingScheme = domainEntity.QualifyingScheme,
          PensionType = domainEntity.PensionType,
          ProvidersReference = domainEntity.ProvidersReference,
          SchemeReference = domainEntity.SchemeReference,
          SalarySacrifice = domainEntity.SalarySacrifice,
          UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
          IsEmployeeDeductionPercentageOrAmount = domainEntity.IsEmployeeDeductionPercentageOrAmount,
          AEProvider = domainEntity.AEProvider,
          EmployeePercentageOrAmountToDeduct = domainEntity.EmployeePercentageOrAmountToDeduct,
          EmployerPercentageOrAmountToDeduct = domainEntity.EmployerPercentageOrAmountToDeduct,
          ContractBased = domainEntity.ContractBased,
          IsEmployerDeductionPercentageOrAmount = domainEntity.IsEmployerDeductionPercentageOrAmount,
          Provider = domainEntity.Provider,
          EmployerRelief = domainEntity.EmployerRelief,
          EmployeeRelief = domainEntity.EmployeeRelief,
          Reference = (domainEntity.UID as PensionSchemeIdentifier).PensionReference,
        };
    }

    /// <summary>
    /// The method that populates a domain entity with a projected entity
    /// </summary>
    /// <param name="projectedEntity">the projected entity</param>
    /// <param name="domainEntity">the domain entity</param>
    public override void FromProjection(PensionScheme projectedEntity, ref PensionSchemeEntity domainEntity)
    {
      // The entity passed by ref is only changed in place; the reference itself is never replaced.
      // Seventeen settings are copied, matching those in ToProjection apart from UID, Parent and
      // Reference.
      domainEntity.PensionDescription = projectedEntity.PensionDescription;
      domainEntity.ProviderName = projectedEntity.ProviderName;
      domainEntity.QualifyingScheme = projectedEntity.QualifyingScheme;
      domainEntity.PensionType = projectedEntity.PensionType;
      domainEntity.ProvidersReference = projectedEntity.ProvidersReference;
      domainEntity.SchemeReference = projectedEntity.SchemeReference;
      domainEntity.SalarySacrifice = projectedEntity.SalarySacrifice;
      domainEntity.UseQualifyingEarnings = projectedEntity.UseQualifyingEarnings;
      domainEntity.IsEmployeeDeductionPercentageOrAmount = projectedEntity.IsEmployeeDeductionPercentageOrAmount;
      // The projection's AEProvider is nullable, but the entity always gets a value: null becomes
      // AEProvider.Unknown. So a projection with no provider, saved and then projected again,
      // comes back with Unknown rather than null.
      domainEntity.AEProvider = projectedEntity.AEProvider.HasValue ? projectedEntity.AEProvider.Value : AEProvider.Unknown;
      domainEntity.EmployeePercentageOrAmountToDeduct = projectedEntity.EmployeePercentageOrAmountToDeduct;
      domainEntity.EmployerPercentageOrAmountToDeduct = projectedEntity.EmployerPercentageOrAmountToDeduct;
      domainEntity.ContractBased = projectedEntity.ContractBased;
      domainEntity.IsEmployerDeductionPercentageOrAmount = projectedEntity.IsEmployerDeductionPercentageOrAmount;
      domainEntity.Provider = projectedEntity.Provider;
      domainEntity.EmployerRelief = projectedEntity.EmployerRelief;
      domainEntity.EmployeeRelief = projectedEntity.EmployeeRelief;
    } 
    
  }
}

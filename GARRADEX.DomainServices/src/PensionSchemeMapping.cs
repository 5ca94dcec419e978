/*
 * Converts between stored PensionSchemeEntity rows and PensionScheme projections. ToProjection
 * returns an expression that builds a projection carrying the row's UID and Parent plus nine
 * scheme fields. FromProjection writes those nine fields back onto the row in place and leaves its
 * identity untouched. IntendedClose appears in neither direction, so a projection built here keeps
 * that property's default value.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class PensionSchemeMapping : BaseProjectionMapping<PensionSchemeEntity, PensionScheme>
    {
        public override Expression<Func<PensionSchemeEntity, PensionScheme>> ToProjection(IState state)
        {
            // The state argument is captured by the expression, so every projection it builds
            // shares that one State.
            return domainEntity => new PensionScheme(state)
                                   {
                                       UID = domainEntity.UID,
                                       Parent = domainEntity.Parent,
                                       PensionDescription = domainEntity.PensionDescription,
                                       ProviderName = domainEntity.ProviderName,
                                       QualifyingScheme = domainEntity.QualifyingScheme,
                                       PensionType = domainEntity.PensionType,
                                       ProvidersReference = domainEntity.ProvidersReference,
                                       SCONReference = domainEntity.SCONReference,
                                       EmployerPercentageOrAmountToDeduct = domainEntity.EmployerPercentageOrAmountToDeduct,
                                       IsEmployerDeductionPercentageOrAmount = domainEntity.IsEmployerDeductionPercentageOrAmount,
                                       IsEmployeeDeductionPercentageOrAmount = domainEntity.IsEmployeeDeductionPercentageOrAmount
                                   };
        }

        /// <summary>
        /// The row arrives by reference, but only its fields are changed; the reference itself is
        /// never replaced.
        /// </summary>
        public override void FromProjection(PensionScheme projectedEntity, ref PensionSchemeEntity domainEntity)
        {
            domainEntity.PensionDescription = projectedEntity.PensionDescription;
            domainEntity.ProviderName = projectedEntity.ProviderName;
            domainEntity.QualifyingScheme = projectedEntity.QualifyingScheme;
            domainEntity.PensionType = projectedEntity.PensionType;
            domainEntity.ProvidersReference = projectedEntity.ProvidersReference;
            domainEntity.SCONReference = projectedEntity.SCONReference;
            domainEntity.EmployerPercentageOrAmountToDeduct = projectedEntity.EmployerPercentageOrAmountToDeduct;
            domainEntity.IsEmployerDeductionPercentageOrAmount = projectedEntity.IsEmployerDeductionPercentageOrAmount;
            domainEntity.IsEmployeeDeductionPercentageOrAmount = projectedEntity.IsEmployeeDeductionPercentageOrAmount;
        }
    }
}

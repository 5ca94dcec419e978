/*
 * Converts pension schemes into phased scheme DTOs and back, with an overload for whole
 * collections. The forward map lets the injected mapper copy the shared fields, then sets the
 * description, reference, tax-year end and contributions. A scheme whose employee or employer side
 * is Calculated is flagged fixed and gets zero contributions. The reverse map writes contributions
 * back only for DTOs that are not fixed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices.Projections;
using SDK.AppServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.AppServices
{
    internal class PhasedPensionSchemeMapper : IPhasedPensionSchemeMapper
    {
        private readonly IDTOMapper _dtoMapper;

        public PhasedPensionSchemeMapper(IDTOMapper dtoMapper)
        {
            _dtoMapper = dtoMapper;
        }

        public PhasedPensionSchemeDTO Map(PensionScheme scheme, DateTime endOfTaxYear)
        {
            var schemeDTO = _dtoMapper.Map<PensionScheme, PhasedPensionSchemeDTO>(scheme);
            schemeDTO.SchemeDescription = scheme.PensionDescription;
            schemeDTO.Reference = scheme.TypedUID.PensionReference;
            schemeDTO.EndOfTaxYear = endOfTaxYear;
            // One Calculated side is enough to make the whole scheme fixed, even if the other side
            // has a set value.
            schemeDTO.IsFixed = scheme.IsEmployeeDeductionPercentageOrAmount == PensionContributionType.Calculated ||
                scheme.IsEmployerDeductionPercentageOrAmount == PensionContributionType.Calculated;

            // A null amount counts as 0. For example, employee 5 and employer 3 on a scheme that
            // is not fixed give a total of 8.
            schemeDTO.EmployeeContribution = schemeDTO.IsFixed ? default(double) : scheme.EmployeePercentageOrAmountToDeduct ?? 0.0;
            schemeDTO.EmployerContribution = schemeDTO.IsFixed ? default(double) : scheme.EmployerPercentageOrAmountToDeduct ?? 0.0;
            schemeDTO.TotalContribution = schemeDTO.EmployeeContribution + schemeDTO.EmployerContribution;

            return schemeDTO;
        }

        public PensionScheme Map(PhasedPensionSchemeDTO schemeDTO, ICommonContext context = null)
        {
            // Callers must handle null here, because fixed schemes produce no scheme to save.
            if (schemeDTO.IsFixed)
                return null;

            var scheme = _dtoMapper.Map<PensionScheme, PhasedPensionSchemeDTO>(schemeDTO);
            scheme.EmployeePercentageOrAmountToDeduct = schemeDTO.EmployeeContribution;
            scheme.EmployerPercentageOrAmountToDeduct = schemeDTO.EmployerContribution;

            return scheme;
        }

        public ICollection<PhasedPensionSchemeDTO> Map(ICollection<PensionScheme> schemeCollection, DateTime endOfTaxYear)
        {
            var schemeCollection2 = new Collection<PhasedPensionSchemeDTO>();

            // A null input gives an empty collection rather than null.
            if (schemeCollection != null)
            {
                foreach (var scheme in schemeCollection)
                    schemeCollection2.Add(Map(scheme, endOfTaxYear));
            }

            return schemeCollection2;
        }
    }
}

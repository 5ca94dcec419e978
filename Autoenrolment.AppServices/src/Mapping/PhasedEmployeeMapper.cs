using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices.CustomEntities;
using SDK.AppServices;
using System.Collections.Generic;
using System.Linq;

namespace Autoenrolment.AppServices.Mapping
{
    /// <summary>
    ///     Maps from the <see cref="PhasedEmployee"/> domain service custom entity to the <see cref="PhasedEmployeeDTO"/> custom DTO interface
    /// </summary>
    internal class PhasedEmployeeMapper
    {
        private readonly IDTOMapper _dtoMapper;

        /// <summary>
        ///     Create an instance of <see cref="PhasedEmployeeMapper"/>
        /// </summary>
        public PhasedEmployeeMapper(IDTOMapper dtoMapper)
        {
            _dtoMapper = dtoMapper;
        }

        /// <summary>
        ///     Map the supplied scheme
        /// </summary>
        public PhasedEmployeeDTO Map(PhasedEmployee scheme)
        {

            // Copies both the current and the original contributions so the DTO can show what
            // changed; OverridesDefaults and UnableToUpdate are passed through unchanged. A null
            // scheme throws here.
            return new PhasedEmployeeDTO
            {
                Reference = scheme.Reference,
                SchemeDescription = scheme.SchemeDescription,
                Name = scheme.Name,
                EmployerContribution = scheme.EmployerContribution,
                EmployeeContribution = scheme.EmployeeContribution,
                OriginalEmployerContribution = scheme.OriginalEmployerContribution,
                OriginalEmployeeContribution = scheme.OriginalEmployeeContribution,
                OverridesDefaults = scheme.OverridesDefaults,
                UnableToUpdate = scheme.UnableToUpdate
            };
        }

        /// <summary>
        ///     Map a collection of schemes
        /// </summary>
        public ICollection<PhasedEmployeeDTO> Map(ICollection<PhasedEmployee> schemeCollection)
        {
            // A new collection is always returned, so callers never receive null.
            var collectionDTO = new System.Collections.ObjectModel.Collection<PhasedEmployeeDTO>();

            // A null input yields an empty collection rather than an exception; null items inside
            // a non-null collection still throw in the single-item Map.
            if (schemeCollection != null)
            {
                foreach (var item in schemeCollection)
                {
                    collectionDTO.Add(Map(item));
                }
            }

            return collectionDTO;
        }
    }
}

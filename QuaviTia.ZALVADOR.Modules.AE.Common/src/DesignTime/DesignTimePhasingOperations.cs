/*
 * Supplies sample phasing data for the phasing service contract. The constructor creates one
 * LegislationDTO, which GetPhasingLegislation returns for every tax year end. Three sample schemes
 * are built on the first request and then reused. ApplyPhaseChanges stores nothing, so the scheme
 * query never reflects applied changes.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimePhasingOperations : IPhasingOperations
    {
        /// <summary>
        /// Null until GetPhaseablePensionSchemes first runs; after that, later calls return the
        /// same list.
        /// </summary>
        private ICollection<PhasedPensionSchemeDTO> _schemes; 
        /// <summary>
        /// Exposes the same instance that GetPhasingLegislation returns. A caller that changes it
        /// will see the change in the next query. Only the constructor assigns it.
        /// </summary>
        public LegislationDTO LegislationDTO { get; private set; }

        public DesignTimePhasingOperations()
        {
            LegislationDTO = new LegislationDTO();
        }

        public IResult<LegislationDTO> GetPhasingLegislation(DateTime taxYearEnd)
        {
            return new DesignTimeResult<LegislationDTO> {Data = LegislationDTO};
        }

        /// <summary>
        /// The tax year end is ignored, so every year gets the same cached schemes.
        /// </summary>
        public IResult<ICollection<PhasedPensionSchemeDTO>> GetPhaseablePensionSchemes(DateTime taxYearEnd)
        {
            if (_schemes == null)
            {
                // Three schemes with UIDs "1" to "3": the first has no flags set, the second is
                // IsFixed and the third is IsSynchronised, so each state has one example.
                _schemes = new List<PhasedPensionSchemeDTO>
                {
                    new PhasedPensionSchemeDTO {SchemeDescription = "Pension 1", UID = new DesignTimeUID {Value = "1"}},
                    new PhasedPensionSchemeDTO
                    {
                        SchemeDescription = "Pension 2",
                        UID = new DesignTimeUID {Value = "2"},
                        IsFixed = true
                    },
                    new PhasedPensionSchemeDTO
                    {
                        SchemeDescription = "Pension 3",
                        UID = new DesignTimeUID {Value = "3"},
                        IsSynchronised = true
                    }
                };
            }
           return new DesignTimeResult<ICollection<PhasedPensionSchemeDTO>> {Data = _schemes};
        }

        public IResult ApplyPhaseChanges(CommandOperation operation, ICollection<PhasedPensionSchemeDTO> dtos, DateTime taxYearEnd)
        {
            return new DesignTimeResult();
        }

        public IResult<PhasingState> GetPhasingState(DateTime programTaxYearEnd)
        {
            // Builds a new PhasingState on every call, whatever the tax year end.
            return new DesignTimeResult <PhasingState>() { Data = new PhasingState() };
        }

        public IResult<ICollection<PhasedEmployeeDTO>> PreviewEmployeePensionChanges(ICollection<PhasedPensionSchemeDTO> dtos)
        {
            // Data is never assigned here; the schemes passed in are not read.
            return new DesignTimeResult<ICollection<PhasedEmployeeDTO>>();
        }

        public IResult<ICollection<PhasedPensionSchemeDTO>> GetUpdatedPhaseablePensionSchemes(DateTime taxYearEnd)
        {
            // Unlike GetPhaseablePensionSchemes, this does not touch the cached schemes and never
            // assigns Data.
            return new DesignTimeResult<ICollection<PhasedPensionSchemeDTO>>();
        }
    }
}

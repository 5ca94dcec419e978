/*
 * Describes one pension tier: its number, the salary band from BandFrom to BandTo, the
 * contribution rates and the date it is valid from. EmployeeDTO reads only TierNumber and
 * EmployeeContributionRate from it, and SettingsDTO holds a collection of tiers.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class PensionTierDTO : IDTO
    {
        public int TierNumber { get; set; }
        public double BandFrom { get; set; }
        public double BandTo { get; set; }
        public double EmployeeContributionRate { get; set; }
        public double EmployerContributionRate { get; set; }
        public double MedicalSchoolContributionRate { get; set; }
        public DateTime ValidFrom { get; set; }
        public ContributionBasedOn ContributionBasedOn { get; set; }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}

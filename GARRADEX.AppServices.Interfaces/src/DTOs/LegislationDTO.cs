/*
 * Holds the legislation values within SettingsDTO: a list of pay factors plus single optional
 * figures for the pay factor, default WTE hours and contribution rates.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class LegislationDTO : IDTO
    {
        public List<double> PayFactors { get; set; }
        /// <summary>
        /// Each value here is nullable, so a setting that was not supplied can be told apart from
        /// 0.
        /// </summary>
        public double? PayFactor { get; set; }
        public double? DefaultWTEHours { get; set; }
        public double? EmployerContributionPercentage { get; set; }
        public double? MedicalSchoolContributionRate { get; set; }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}

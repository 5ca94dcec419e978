/*
 * Holds the tiered-pension settings that GetSettings returns and UpdateSettings takes: the enabled
 * flag, the two references, legislation values, the tier list, the provider, the employer type and
 * the date tiers are viewed from.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class SettingsDTO : IDTO
    {
        public bool Enabled { get; set; }
        public string SconRef { get; set; }
        public string EconRef { get; set; }

        public LegislationDTO Legislation { get; set; }
        /// <summary>
        /// A collection of PensionTierDTO objects; nothing here checks their order or whether bands
        /// overlap.
        /// </summary>
        public ICollection<PensionTierDTO> PensionTiers { get; set; }
        public TieredPensionProvider PensionProvider { get; set; }

        public DateTime ViewTiersFrom { get; set; }

        public GARRADEXEmployerType EmployerType { get; set; }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}

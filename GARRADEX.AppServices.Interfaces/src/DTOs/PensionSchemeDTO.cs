/*
 * Describes one pension scheme: its reference, description, provider details, type and flags.
 * CreateGARRADEXPensionScheme and GetGARRADEXPensionScheme return it, UpdatePensionScheme takes
 * one, and MigrateOldPensionSchemes and GetActiveNonGARRADEXPensionSchemes work on collections of
 * it.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class PensionSchemeDTO : IDTO
    {
        public int Reference { get; set; }
        public string PensionDescription { get; set; }
        public string ProviderName { get; set; }
        public bool QualifyingScheme { get; set; }
        public PensionTypes PensionType { get; set; }
        public string ProvidersReference { get; set; }
        public string SCONReference { get; set; }
        public bool IntendedClose { get; set; }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}

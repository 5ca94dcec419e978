/*
 * Describes one pension scheme: description, reference, provider and scheme references, type and
 * qualifying settings, along with the IDTO identifiers and validators.
 */
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using IDTO = SDK.API.Interfaces.IDTO;
    using IPropertyValidator = SDK.API.Interfaces.IPropertyValidator;
    
    public class PensionSchemeDTO : IDTO
    {
        public string PensionDescription { get; set; }

        /// <summary>
        /// An int reference, which is the same kind of value as EmployeeDTO.Reference.
        /// </summary>
        public int Reference { get; set; }

        public bool QualifyingScheme { get; set; }

        public string ProviderName { get; set; }

        public string ProvidersReference { get; set; }

        public string SchemeReference { get; set; }

        public PensionTypes PensionType { get; set; }

        /// <summary>
        /// Nullable, so null stands apart from every AEProvider member.
        /// </summary>
        public AEProvider? AEProvider { get; set; }
        public bool UseQualifyingEarnings { get; set; }
        /// <summary>
        /// A free-text string kept alongside ProviderName and the nullable AEProvider; nothing here
        /// keeps the three in step.
        /// </summary>
        public string Provider { get; set; }

        public SDK.API.Interfaces.IClientIdentifier UID { get; set; }

        public SDK.API.Interfaces.IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}

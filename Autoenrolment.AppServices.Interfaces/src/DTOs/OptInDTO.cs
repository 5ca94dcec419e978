/*
 * Holds an opt-in request: the employee and pension scheme by identifier, the job holder status,
 * the notice date and any supporting documents.
 */
using System.Collections.Generic;
using IDTO = SDK.API.Interfaces.IDTO;
using IPropertyValidator = SDK.API.Interfaces.IPropertyValidator;
using JobHolderStatus = SDK.API.Interfaces.Enumerations.JobHolderStatus;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class OptInDTO : IDTO
    {
        public SDK.API.Interfaces.IClientIdentifier Employee { get; set; }

        public SDK.API.Interfaces.IClientIdentifier PensionScheme { get; set; }

        public JobHolderStatus JobHolderStatus { get; set; }

        /// <summary>
        /// Not nullable, so an unset notice date reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime OptInNoticeDate { get; set; }

        /// <summary>
        /// Optional paths; the property can be null or empty.
        /// </summary>
        public IEnumerable<string> OptionalDocumentationFilePaths { get; set; }

        public SDK.API.Interfaces.IClientIdentifier UID { get; set; }

        public SDK.API.Interfaces.IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}

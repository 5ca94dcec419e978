using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Data required by functions relating to an Assessment Print or Email.
    /// </summary>
    public class AssessmentDTO : IDTO
    {
        #region IDTO Implementation
        /// <summary>
        /// The list of entities that were modified as a result of the request being responded to.
        /// </summary>
        public List<int> Modified { get; set; }
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }
        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }
        /// <summary>
        /// Validates the DTO.
        /// </summary>
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}

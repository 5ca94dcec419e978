using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// An employee who is left out of auto-enrolment. The value of ExclusionReason records why.
    /// </summary>
    public class EmployeeExclusionDTO : IDTO
    {
        #region IDTO Implementation
        /// <summary>
        /// the Employee's Reference number.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// The Employee's surname.
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// The Employee's Forename.
        /// </summary>
        public string Forename { get; set; }

        /// <summary>
        /// The Employee's NI Number
        /// </summary>
        public string NINumber { get; set; }

        /// <summary>
        /// The reason why the Employee has been excluded from Auto-Enrolment.
        /// </summary>
        public ExclusionReason ExclusionReason { get; set; }
        #region IDTO Implementation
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
        #endregion
    }
}

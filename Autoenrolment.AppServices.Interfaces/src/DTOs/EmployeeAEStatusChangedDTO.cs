using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Provides information on an Employees Auto Enrolment Status change.
    /// </summary>
    public class EmployeeAEStatusChangedDTO : IDTO
    {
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

        /// <summary>
        /// The AE Status the Employee is changing in to.
        /// </summary>
        public SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus AEStatus { get; set; }
    }
}

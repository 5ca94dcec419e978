using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Text shown on screen to explain an employee's job holder status, auto-enrolment status and
    /// next steps.
    /// </summary>
    public class EmployeeStatusTextDTO : IDTO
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
        /// The message explaining the Employee's Job Holder Status.
        /// </summary>
        public string JobholderStatusText { get; set; }

        /// <summary>
        /// The message explaining the Employee's Auto Enrolment Status.
        /// </summary>
        public string AutoEnrolmentStatusText { get; set; }

        /// <summary>
        /// Detailes the Next Steps to perform for the Employee.
        /// </summary>
        public string NextStepsText { get; set; }
    }
}

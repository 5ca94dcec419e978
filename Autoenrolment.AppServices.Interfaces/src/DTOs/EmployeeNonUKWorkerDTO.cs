using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Holds the non-UK worker flag for one employee, together with the details needed to identify
    /// that employee.
    /// </summary>
    public class EmployeeNonUKWorkerDTO : IDTO
    {
        #region IDTO Implementation
        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string NINumber { get; set; }
        public bool NonUKWorker { get; set; }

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

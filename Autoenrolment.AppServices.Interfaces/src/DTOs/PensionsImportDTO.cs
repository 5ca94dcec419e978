using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Import changes for one scheme, with one entry for each employee who is affected.
    /// </summary>
    public class PensionsImportDTO : IDTO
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
        /// Client identifer for the pension scheme
        /// </summary>
        public IClientIdentifier PensionScheme { get; set; }

        /// <summary>
        /// Collection of Employee import info relating to the pension scheme
        /// </summary>
        public IEnumerable<EmployeeImportInfoDTO> Employees { get; set; }
    }

    /// <summary>
    /// Employee is null when the record relates to the scheme as a whole rather than to an
    /// employee.
    /// </summary>
    public class EmployeeImportInfoDTO : IDTO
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
        /// What type of change has occured, i.e. someone has joined or left the scheme.
        /// Can be none if not the intention.
        /// </summary>
        public ImportType RecordImportType { get; set; }

        /// <summary>
        /// Identifer for the employee of the import.
        /// Can be null if the import is on a pension scheme and does not relate to an employee.
        /// </summary>
        public IClientIdentifier Employee { get; set; }
    }
}

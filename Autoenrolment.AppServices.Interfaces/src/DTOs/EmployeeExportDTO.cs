using System;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Holds the same export details as ExportDTO but leaves out Status and Description. A GroupId
    /// of -1 again marks a legacy export that cannot be linked to a provider.
    /// </summary>
    public class EmployeeExportDTO : IDTO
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
        /// Unique identifier for the export.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// identifer used to group exports between 2 different providers, legacy exports that were generated before this field 
        /// will have a value -1, meaning they cannot be linked with a provider and should be ignored for all intents and purposes. 
        /// Only exports generated after this field is implemented will have a GroupId that is a valid value and positive.
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// Full file path for the export.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Flag indicating whether the file can be removed from the system.
        /// </summary>
        public bool CanBeUndone { get; set; }

        /// <summary>
        /// Currently in use by the Employee Export Archives, after Employee Exports were separated.  Going forwards use the Employee Export DTO.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Currently in use by the Employee Export Archives, after Employee Exports were separated.  Going forwards use the Employee Export DTO.
        /// </summary>
        public DateTime PeriodStartDate { get; set; }
    }
}

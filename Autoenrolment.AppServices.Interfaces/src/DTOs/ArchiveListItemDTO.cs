using System;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// One entry in the list of archived files. It holds the pay date, the pay frequencies and the
    /// tax week and month the file was made for, along with where the file is stored.
    /// </summary>
    public class ArchiveListItemDTO : IDTO
    {
        public DateTime PayDate { get; set; }

        public UpdatePayFrequency PayFrequencies { get; set; }

        public DateTime DateTimeCreated { get; set; }
        
        public string FilePath { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// Both the tax week and the tax month are carried. Which one applies depends on the pay
        /// frequencies of the entry.
        /// </summary>
        public int TaxWeek { get; set; }

        public int TaxMonth { get; set; }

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
    }
}

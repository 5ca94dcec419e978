using System;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Identifies an update that failed checks by its pay date and pay frequencies.
    /// </summary>
    public class InvalidUpdateDTO : IDTO
    {
        public DateTime PayDate { get; set; }

        public UpdatePayFrequency PayFrequencies { get; set; }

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

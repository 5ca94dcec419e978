using System;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// This class does not implement IDTO and has no Validators property, so it cannot be used
    /// where an IDTO is expected.
    /// </summary>
    public class PostponementDTO
    {
        #region IDTO implementation
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }

        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }
        #endregion

        /// <summary>
        /// The Employee in question
        /// </summary>
        public int Employee { get; set; }

        /// <summary>
        /// Gets or sets the type of the postponement.
        /// </summary>
        /// <value>
        /// The type of the postponement.
        /// </value>
        public AEPostponementType PostponementType { get; set; }
        /// <summary>
        /// Gets or sets the date to.
        /// </summary>
        /// <value>
        /// The date to.
        /// </value>
        public DateTime DateTo { get; set; }
    }
}

using System;
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Holds progress with TPR after staging. WizardState is saved so that the wizard can be shown
    /// in the same state again.
    /// </summary>
    public class PostStagingDateDetailsDTO : IDTO
    {
        /// <summary>
        /// The post staging date reported by TPR.  Will default to Staging Date, but user can change the date.
        /// </summary>
        public DateTime? TPRStagingDate { get; set; }

        /// <summary>
        /// Show what the actual advice from TPR was when calling.
        /// </summary>
        public string TPRAdvice { get; set; }

        /// <summary>
        /// TPR Wizard display state that should be saved
        /// </summary>
        public string WizardState { get; set; }

        /// <summary>
        /// When the user has finished what they need to do with TPR, indicate so.
        /// </summary>
        public bool AllDone { get; set; }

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

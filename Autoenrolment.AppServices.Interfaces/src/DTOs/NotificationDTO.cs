using Autoenrolment.AppServices.Interfaces.DTOs;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// A message for the user, labelled with the area of the program it relates to and the kind of
    /// notification it is.
    /// </summary>
    public class NotificationDTO : IDTO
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
        /// The area of the program that this notification relates to.
        /// </summary>
        public RelatedArea Area { get; set; }

        public NotificationType NotificationType { get; set; }

        public virtual string Message { get; set; }
    }
}

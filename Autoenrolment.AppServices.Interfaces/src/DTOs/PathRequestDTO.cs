using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Request for a storage path. The name is suffixed with a number unless Exact is set.
    /// ResourceId keeps two parallel requests from being given the same name.
    /// </summary>
    public class PathRequestDTO : IDTO
    {
        /// <summary>
        /// The requested name
        /// </summary>
        public string RequestedName { get; set; }

        /// <summary>
        /// The type of path we will be storing.
        /// </summary>
        public PathType PathType { get; set; }

        /// <summary>
        /// When TRUE, the returned path will contain this name, otherwise a number will be appended for uniqueness.
        /// </summary>
        public bool Exact { get; set; }

        /// <summary>
        /// When TRUE, the returned path will be get prefixed with the Company Name.
        /// </summary>
        public bool IncludeCompanyName { get; set; }

        /// <summary>
        /// When TRUE, the returned path will be have the date on the end.
        /// </summary>
        public bool IncludeDateStamp { get; set; }

        /// <summary>
        /// The External ID of the Resource.  (Issue #4126 - prevent duplicate names being allocated by two parallel threads)
        /// </summary>
        public string ResourceId { get; set; }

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

using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Reference is the internal database key. DepartmentReference is the text reference meant for
    /// spreadsheet imports, and nothing here makes it unique.
    /// </summary>
    public class DepartmentDTO : IDTO
    {
        /// <summary>
        /// The internal/db reference for the department, follows the reference system used for the rest of the app.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// Should be a unique reference for a department, to be used for imports via spreadsheet.
        /// </summary>
        /// <remarks>
        /// This isn't really used by the backoffice too much right now, but may be useful in the future as a
        /// human-defined user facing reference to department.
        /// </remarks>
        public virtual string DepartmentReference { get; set; }

        /// <summary>
        /// The "friendly" name to associate to the department. This is usually what users will see in lists.
        /// </summary>
        public virtual string DepartmentName { get; set; }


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
    }
}

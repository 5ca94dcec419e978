using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Reference is marked Obsolete, so using it causes compiler warnings. Imports should look up
    /// the cost centre by ShortReference instead.
    /// </summary>
    public class CostCentreDTO : IDTO
    {
        /// <summary>
        /// Should be a unique reference for a Cost Centre, to be used for imports via spreadsheet.
        /// </summary>
        /// <remarks>
        /// This isn't really used by the backoffice too much right now, but may be useful in the future as a
        /// human-defined user facing reference to cost centres.
        /// </remarks>
        public virtual string ShortReference { get; set; }

        /// <summary>
        /// The internal/db reference for the cost centre, follows the reference system used for the rest of the app.
        /// </summary>
        [Obsolete("Reference Key should no longer be used during import, use a text lookup against the Reference Number instead.")]
        public int Reference { get; set; }

        /// <summary>
        /// The "friendly" name to associate to the cost centre. This is usually what users will see in lists of cost centres.
        /// </summary>
        public virtual string Name { get; set; }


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

using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Communicate Group Overrides to the Controller Layer for more efficent updates.
    /// </summary>
    public class PensionSchemeOverrideDTO : IDTO
    {
        /// <summary>
        /// The new Pension Scheme to update.
        /// </summary>
        public PensionSchemeDTO Scheme { get; set; }
        /// <summary>
        /// The selected group reference.
        /// </summary>
        public int GroupReference { get; set; }
        /// <summary>
        /// The filter employees by option.
        /// </summary>
        public GroupEmployeeOption GroupBy { get; set; }

        #region IDTO
        /// <summary>
        /// These are the IDTO members. The Scheme, group reference and grouping option above
        /// together decide which employees receive the override.
        /// </summary>
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}

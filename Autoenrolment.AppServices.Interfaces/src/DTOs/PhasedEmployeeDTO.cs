/*
 * Holds one employee's scheme contributions for phasing, keeping the current employer and employee
 * values beside the original ones so both can be shown or compared.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class PhasedEmployeeDTO : IDTO
    {
        #region IDTO Implementation
        public int Reference { get; set; }
        public string SchemeDescription { get; set; }
        public string Name { get; set; }
        public double EmployerContribution { get; set; }
        public double EmployeeContribution { get; set; }
        /// <summary>
        /// The class keeps no link between these originals and EmployerContribution or
        /// EmployeeContribution, so callers must set both pairs themselves.
        /// </summary>
        public double OriginalEmployerContribution { get; set; }
        public double OriginalEmployeeContribution { get; set; }
        public bool OverridesDefaults { get; set; }
        public bool UnableToUpdate { get; set; }
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}

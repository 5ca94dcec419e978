/*
 * Describes an email clash between employees: the current employee's reference and full name, the
 * clashing employee's full name, and the duplicated address.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class EmailResolutionDTO : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }
        public int Reference { get; set; }
        public string CurrentEmployeeFullName { get; set; }
        public string ClashingEmployeeFullName { get; set; }
        /// <summary>
        /// A list, so several clashing references can be recorded while only one clashing name is
        /// held.
        /// </summary>
        public List<int> ClashingEmployeeReferences { get; set; }
        public string DuplicatedEmail { get; set; }

        #endregion
    }
}

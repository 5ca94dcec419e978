/*
 * Lists the references of employees to delete. It is an IEnumerable, so a lazy sequence passed in
 * is evaluated again each time a reader enumerates it.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class DeleteEmployeesRequestDto : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }
        
        public IEnumerable<int> EmployeeReferencesToDelete { get; set; }
        #endregion
    }
}

/*
 * Lists the references of employees to remove from the EssServices service given in EssService,
 * alongside the shared IDTO members.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
    public class RemoveServiceEmployeesDto : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int[] EmployeeReferences { get; set; }
        public EssServices EssService { get; set; }
        #endregion
    }
}

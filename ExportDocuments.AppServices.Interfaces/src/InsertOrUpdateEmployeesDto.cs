/*
 * Asks for a batch of employees to be inserted or updated in the EssServices service given in
 * EssService.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
    public class InsertOrUpdateEmployeesDto : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public List<EmployeesToInsertOrUpdateDto> EmployeesToInsertOrUpdate { get; set; }
        public EssServices EssService { get; set; }
        #endregion
    }

    /// <summary>
    /// Not an IDTO; each item pairs an employee reference with the email address to store for it.
    /// </summary>
    public class EmployeesToInsertOrUpdateDto
    {
        public string EmailAddress { get; set; }
        public int EmployeeReference { get; set; }
    }
}

/*
 * Wraps a collection of HistoricalPayslipsEmployeeDTO items alongside the shared IDTO members;
 * Employees is null until assigned, so readers should check it before enumerating.
 */
using System.Collections.Generic;

using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class HistoricalPayslipsEmployeeCollection : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }
        public ICollection<HistoricalPayslipsEmployeeDTO> Employees { get; set; }
        #endregion
    }
}

/*
 * Wraps a collection of PayslipSummaryDTO items alongside the shared IDTO members; Payslips stays
 * null until a caller assigns a collection.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class CurrentPayslipEmployeeCollection : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }
        
        public ICollection<PayslipSummaryDTO> Payslips { get; set; }
        #endregion
    }
}

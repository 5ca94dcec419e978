/*
 * Middle level of the import payload: one employee, identified by an integer reference, with the
 * payments to import for that employee as ImportTimesheetsEmployeePaymentDTO items.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class ImportTimesheetsEmployeeDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int EmployeeReference { get; set; }

        public ICollection<ImportTimesheetsEmployeePaymentDTO> Payments { get; set; }
    }
}

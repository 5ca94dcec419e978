/*
 * Leaf of the import payload: hours for one payment, linked by an integer payroll payment
 * reference on one side and a string service payment reference on the other.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class ImportTimesheetsEmployeePaymentDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int PayrollPaymentReference { get; set; }

        public string ServicePaymentReference { get; set; }

        public double Hours { get; set; }
    }
}

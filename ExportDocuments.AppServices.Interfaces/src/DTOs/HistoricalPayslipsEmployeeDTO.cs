/*
 * Describes one employee in a historical payslips listing. It holds identifiers, name parts,
 * payment period, department, cost centre, email settings, a payslip count, and leaver and on-hold
 * flags. FullName is computed on each read from Forename and Surname; it is never stored or set.
 */
using System.Collections.Generic;
using SDK.API.Interfaces.Enumerations;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class HistoricalPayslipsEmployeeDTO : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int Reference { get; set; }
        public string WorkNumber { get; set; }
        public string PayrollId { get; set; }
        public string Title { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        /// <summary>
        /// Nullable, so an employee with no period set holds null.
        /// </summary>
        public EmployeePaymentPeriod? PaymentPeriod { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        public string PersonalEmail { get; set; }
        public bool UseOnlineReports { get; set; }
        public string OnlineReportsEmail { get; set; }
        public int NumberOfPayslips { get; set; }
        public bool IsCurrentYearLeaver { get; set; }
        public bool IsHistoricalLeaver { get; set; }
        public bool IsOnHold { get; set; }


        public string FullName
        {
            get
            {
                // Joins the two parts with one space, and a null part becomes empty. Forename
                // "Ann" with a null Surname gives "Ann ", and both null give a single space.
                return string.Format("{0} {1}", Forename, Surname);
            }
        }
        #endregion
    }
}

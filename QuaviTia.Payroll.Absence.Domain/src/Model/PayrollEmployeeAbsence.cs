/*
 * Combines an employee's forename and surname with absence details and a notification flag. It is
 * the record that IPayrollEmployeeAbsenceNotificationRepository queries, updates and removes. Its
 * absence fields mirror CacheEmployeeAbsence, adding Reference and Imported but lacking CompanyId.
 * It has no JSON attributes and does not implement IEntity.
 */
using QuaviTia.Payroll.Absence.Domain.Model.Enums;
using System;

namespace QuaviTia.Payroll.Absence.Domain.Model {
    public class PayrollEmployeeAbsence {
    
        #region People details
        public string Forename { get; set; }
        
        public string Surname { get; set; }
        
        #endregion

        #region AbsenceDetails

        public Guid Id { get; set; }
        
        public int Reference { get; set; }
        
        public Guid EmploymentId { get; set; }

        public int ExternalHrAbsenceId { get; set; }

        public string AbsenceType { get; set; }

        public bool? Paid { get; set; }

        public string RequestType { get; set; }

        public string Units { get; set; }

        public double? RequestedAmount { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? Updated { get; set; }

        public DateTime? Created { get; set; }
        
        public DateTime? Imported { get; set; }

        public EmployeeAbsenceStatus? Status { get; set; }

        #endregion

        #region Notification details
        /// <summary>
        /// Null leaves the actioned state unset, distinct from false. UpdateActionedStateAsync
        /// accepts only a plain bool.
        /// </summary>
        public bool? Actioned { get; set; }
        #endregion
    }
}

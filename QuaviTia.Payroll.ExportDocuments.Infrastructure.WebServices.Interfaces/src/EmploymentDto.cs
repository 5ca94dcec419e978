/*
 * Carries one employment to and from the online service. GetAllEmploymentsAsync returns the
 * company's employments in this form. InsertEmploymentsAsync and UpdateEmploymentsAsync take lists
 * of them and hand them back sorted into conflict, not found and successful lists. The service and
 * removal calls take one employment at a time, alongside the company id and token. Most details
 * are nullable or reference types, so an employment can be sent with any of them left unset.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// An employee's employment as it is sent to and read from the online service.
    /// </summary>
    public class EmploymentDto
    {
        /// <summary>
        /// A Guid here, while IIdCacheEntry keeps EmploymentId as a string, so matching an
        /// employment with its uploaded documents needs a conversion.
        /// </summary>
        public Guid EmploymentId { get; set; }

        public int EmployeeReference { get; set; }

        public string Forenames { get; set; }

        public string Surname { get; set; }

        public string RtiPayrollId { get; set; }

        public string NiNumber { get; set; }

        public string Email { get; set; }

        public EmployeePaymentPeriod? PayFrequency { get; set; }

        public bool? Director { get; set; }

        public string DepartmentReference { get; set; }

        public string DepartmentName { get; set; }

        public string CostCentreReference { get; set; }

        public string CostCentreName { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string WorksNumber { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string TelephoneNumber { get; set; }

        public string MobilePhoneNumber { get; set; }

        public string Country { get; set; }

        public bool? WageVerificationOptOut { get; set; }

        public string Postcode { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string AddressLine4 { get; set; }

        public string AddressLine5 { get; set; }

        public string BankName { get; set; }

        public string BankAccountName { get; set; }

        public string BankAccountNumber { get; set; }

        public string BankSortCode { get; set; }

        public MaritalStatus? MaritalStatus { get; set; }

        /// <summary>
        /// The services the employment is registered for on the online service.
        /// </summary>
        public IList<ServiceType> Services { get; set; }

        /// <summary>
        /// A plain bool, so it is false unless set. InsertEmploymentServiceAsync and
        /// InsertEmploymentServicesAsync take their own suppressEmails argument besides this flag.
        /// </summary>
        public bool SuppressEmails { get; set; }
    }
}

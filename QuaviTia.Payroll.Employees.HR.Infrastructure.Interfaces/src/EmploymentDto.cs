using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// One payroll employee as the online HR service keeps it for online documents: a flat record
    /// of the employee's identity, contact, address and bank details and of the first employment.
    /// </summary>
    public class EmploymentDto
    {
        public Guid EmploymentId { get; set; }
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string RtiPayrollId { get; set; }
        public int EmployeeReference { get; set; }
        public string NiNumber { get; set; }
        public EmployeePaymentPeriod? PayFrequency { get; set; }
        public bool Director { get; set; }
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
        /// The online services the employment is enrolled in.
        /// </summary>
        public ICollection<ServiceType> Services { get; set; } = new List<ServiceType>();
    }
}

using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    /// <summary>
    /// An employee flattened into the single record that the portal keeps per employment: the
    /// first address, e-mail address, bank account and employment of the payroll person.
    /// </summary>
    public class EssPersonDto
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string NiNumber { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public MaritalStatus? MaritalStatus { get; set; }

        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }

        public string EmailAddress { get; set; }
        public string Telephone { get; set; }
        public string MobilePhone { get; set; }

        public string BankName { get; set; }
        public string BankAccName { get; set; }
        public string BankAccNumber { get; set; }
        public string BankSortCode { get; set; }

        public DateTime? EmploymentStartDate { get; set; }
        public DateTime? EmploymentEndDate { get; set; }
        public EmployeePaymentPeriod? PaymentFrequency { get; set; }
        public string RtiId { get; set; }
        public DirectorStatus? DirectorStatus { get; set; }
        public string DepartmentReference { get; set; }
        public string DepartmentName { get; set; }
        public string CostCentreReference { get; set; }
        public string CostCentreName { get; set; }
        public string WorksNumber { get; set; }

        /// <summary>
        /// True when the employee opted out of wage verification.
        /// </summary>
        public bool? WvOptOut { get; set; }

        /// <summary>
        /// True to create the employment without the portal's welcome e-mail.
        /// </summary>
        public bool SuppressEssWelcomeEmails { get; set; }
    }
}

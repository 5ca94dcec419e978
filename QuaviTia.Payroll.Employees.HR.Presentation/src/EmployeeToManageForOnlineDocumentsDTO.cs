/*
 * Describes one employee in a list for managing online documents, with identity, name,
 * registration state, work end date and filter type.
 */
using System;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class EmployeeToManageForOnlineDocumentsDTO
    {
        public Guid Uuid { get; set; }
        public int Reference { get; set; }
        public string Title { get; set; }
        public string Initials { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string WorksNumber { get; set; }

        /// <summary>
        /// Set through EmailAddressResolver, so it may hold the online-documents address rather
        /// than the employee's own email.
        /// </summary>
        public string EmailAddress { get; set; }

        public bool RegisteredForOnlineDocuments { get; set; }
        public DateTime? WorkEndDate { get; set; }
        public ManageEmployeesFilterType FilterType { get; set; }
    }
}

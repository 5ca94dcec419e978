/*
 * Describes one employee row on the manage-online-documents screen. ManageEmployeesProfile fills
 * it from OnlineReportsEmployee, copying Id into Uuid and choosing EmailAddress through
 * EmailAddressResolver.
 */
using System;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class EmployeeToManageForOnlineDocumentsDTO
    {
        public Guid Uuid { get; set; }
        public int                  Reference { get; set; }
        public string               Title { get; set; }
        public string               Initials { get; set; }    
        public string               Forename { get; set; }    
        public string               Surname { get; set; }    
        public DateTime?            DateOfBirth { get; set; }    
        public string               WorksNumber { get; set; }   
        /// <summary>
        /// This is not always the employee's general address: it is the online-documents address
        /// unless the employee is unregistered and has none.
        /// </summary>
        public string               EmailAddress { get; set; }    
        public bool                 RegisteredForOnlineDocuments { get; set; }
        public DateTime?            WorkEndDate { get; set; }
        public ManageEmployeesFilterType FilterType { get; set; }
    }
}

/*
 * Plain data holder for a person's names, NiNumber, and optional DOB and StartDate values.
 */
using System;

namespace QuaviTia.Payroll.Employees.Application
{
    public class EmployeeInfo
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }
        
        public DateTime? DOB { get; set; }
        
        public string NiNumber { get; set; }

        public DateTime? StartDate { get; set; }
    }
}

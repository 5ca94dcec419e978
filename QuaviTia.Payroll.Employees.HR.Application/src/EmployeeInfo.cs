/*
 * Mutable holder for an employee's first and last name, DOB, NiNumber and start date; either date
 * may be null.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Application;

public class EmployeeInfo
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public DateTime? DOB { get; set; }
    public string NiNumber { get; set; }
    public DateTime? StartDate { get; set; }
}

/*
 * Event data giving an employee count and a full name, both fixed by the constructor and read-only
 * to handlers.
 */
using System;

namespace Autoenrolment.DomainServices
{
    public class EmployeeReadEventArgs : EventArgs
    {
        public int EmployeeCount { get; private set; }
        public string FullName { get; private set; }

        public EmployeeReadEventArgs(int employeeCount, string fullName)
        {
            this.EmployeeCount = employeeCount;
            this.FullName = fullName;
        }
    }
}

/*
 * Carries one import employee wrapper as event data, set in the constructor and exposed read-only.
 */
using System;
using AE.UI.Wrappers;

namespace AE.UI.ViewModels
{
    public class EmployeeImportEventArgs : EventArgs
    {
        public readonly ImportEmployeeWrapper Employee;

        public EmployeeImportEventArgs(ImportEmployeeWrapper employee)
        {
            Employee = employee;
        }
    }
}

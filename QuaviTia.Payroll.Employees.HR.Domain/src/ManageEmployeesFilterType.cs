/*
 * Lists filters for managing employees by online document setting, by whether an email address is
 * present, and by email validity. Each Description attribute holds readable text for its filter.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public enum ManageEmployeesFilterType
    {
        /// <summary>
        /// All is zero, the enum's default value, so an unset filter equals All.
        /// </summary>
        [Description("All")]
        All,

        [Description("Employees set to receive Online Documents")]
        EmployeesWithOnlineDocuments,

        [Description("Employees not set to receive Online Documents")]
        EmployeesWithoutOnlineDocuments,

        [Description("Employees with an email address")]
        EmployeesWithEmailAddress,

        [Description("Employees without an email address")]
        EmployeesWithoutEmailAddress,

        [Description("Employees with an invalid email address")]
        EmployeesWithInvalidEmailAddress
    }
}

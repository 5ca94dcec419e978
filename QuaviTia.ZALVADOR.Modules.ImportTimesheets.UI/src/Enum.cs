/*
 * Holds the filter and option enums for the timesheet screens. Description attributes supply the
 * display text of each option. Each enum's zero member, named All, None or SetEmail, is what a
 * default value of that enum type holds.
 */
using System.ComponentModel;

namespace ImportTimesheets.UI
{
    public enum SetEmailMessageEnum
    {
        SetEmail = 0
    }

    public enum NofiltersEnum
    {
        All = 0
    }
    /// <summary>
    /// Filters for the import list: the first two split timesheets by whether they were imported
    /// this period, the other two split them by pay-type matching.
    /// </summary>
    public enum ImportTimesheetsFilterTypes
    {
        All = 0,
        [Description("Timesheets not yet imported this period")] NotImportedThisPeriod = 1,
        [Description("Timesheets imported this period")] ImportedThisPeriod = 2,
        [Description("Pay types not yet matched")] PayTypesNotYetMatched = 3,
        [Description("Pay types matched")] PayTypesMatched = 4
    }

    /// <summary>
    /// None (0) is the default, meaning no filter argument.
    /// </summary>
    public enum ManageEmployeesFilterArg
    {
        None = 0,
        NotOnService = 1,
        ToDelete = 2
    }

    /// <summary>
    /// Employee filters in pairs: with or without timesheets, with or without an email address,
    /// then invalid emails.
    /// </summary>
    public enum TimesheetEmployeeFilterTypes
    {
        All = 0,
        [Description("Employees set to use Online Timesheets")] EmployeesWithTimesheets = 1,
        [Description("Employees not set to use Online Timesheets")] EmployeesWithoutTimesheets = 2,
        [Description("Employees with an email address")] EmployeesWithEmailAddress = 3,
        [Description("Employees without an email address")]  EmployeesWithoutEmailAddress = 4,
        [Description("Employees with an invalid email address")] EmployeesWithInvalidEmailAddress= 5,
        /// <summary>
        /// The last two filter on pending changes to the service: employees to upload and employees
        /// to remove.
        /// </summary>
        [Description("Employees to be uploaded to the Service")] IsInService = 6,
        [Description("Employees to be removed from the Service")] ToBeRemoved = 7,
    }
}

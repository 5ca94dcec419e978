/*
 * Holds the display names that serve as command identifiers for the timesheet screens: settings,
 * subscription, access rights, employees and import.
 */
namespace ImportTimesheets.UI.Commands {
    public class ImportTimesheetsCommandIdentifiers
    {
        public static string SHOW_SETTINGS_VIEW_COMMAND = "Timesheets - Settings";

        public static string SHOW_SUBSCRIPTION_COMMAND = "Subscribe to Timesheets";

        public static string SHOW_MANAGE_ACCESS_RIGHTS = "Timesheets - Manage Access Rights";

        public static string SHOW_MANAGE_EMPLOYEES = "Timesheets - Manage Employees";

        public static string SHOW_IMPORT_TIMESHEETS = "Timesheets - Import Timesheets";
    }
}

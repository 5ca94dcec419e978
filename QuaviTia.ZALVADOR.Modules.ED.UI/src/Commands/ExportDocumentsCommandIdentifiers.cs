/*
 * Collects the module's command names as static string fields, so every caller reads the same
 * spelling of each name from one place.
 */
using System;

namespace ED.UI.Commands
{
    public class ExportDocumentsCommandIdentifiers
    {
        /// <summary>
        /// These fields are static but neither const nor readonly, so any code can reassign one at
        /// run time and every later reader sees the new text.
        /// </summary>
        public static String SHOW_SETTINGS_VIEW_COMMAND = "Online Documents - Settings";
        public static String SHOW_SUBSCRIPTION_COMMAND = "Subscribe to Online Documents";
        public static String SHOW_UPLOAD_HISTORICAL_PAYSLIPS = "Upload Historical Payslips";
        public static String SHOW_MANAGE_ACCESS_RIGHTS = "Online Documents - Manage Access Rights";
        public static String SHOW_CAKE_ACCESS_RIGHTS = "Online Documents - Cake Access Rights";
        public static String SHOW_MANAGE_EMPLOYEES = "Online Documents - Manage Employees";
        public static String SHOW_UPLOAD_CURRENT_PAYSLIPS = "Upload Current Payslips";
        public static String SHOW_UPLOAD_P60S = "Upload P60s";
        public static String SHOW_UPLOAD_EMPLOYEE_DOCUMENTS = "Upload Employee Documents";
        public static String SHOW_UPLOAD_EMPLOYER_DOCUMENTS = "Upload Employer Documents";
        public static String SHOW_MIGRATION_PROMPT = "Migration Prompt";
    }
}

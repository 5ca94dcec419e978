/*
 * Holds the names under which the module's launcher commands are known;
 * LaunchPaymentSettingsCommand passes SHOW_PAYMENT_SETTINGS_COMMAND to its base.
 */
namespace SPS.UI.Commands
{
    /// <summary>
    /// Command names for the module's views.
    /// </summary>
    public class SPSCommandIdentifiers
    {
        public static string SHOW_PAYMENT_SETTINGS_COMMAND = "SPSPaymentSettings";
        public static string SHOW_ACCOUNTS_LINK_COMMAND = "SPSAccountsLink";
        public static string SHOW_PAYMENTS_DASHBOARD_COMMAND = "SPSPaymentsDashboard";
        public static string SHOW_CREATE_TRANSACTION_COMMAND = "SPSCreateTransaction";
        public static string SHOW_ADD_PAYMENTS_COMMAND = "SPSAddPayments";
    }
}

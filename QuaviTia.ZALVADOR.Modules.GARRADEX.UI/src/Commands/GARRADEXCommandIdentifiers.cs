/*
 * Holds the command-name strings that each request one of the module's four views.
 */
namespace GARRADEX.UI.Commands
{
    public class GARRADEXCommandIdentifiers
    {
        /// <summary>
        /// Each field is static and settable, so one value is shared by every user of the class.
        /// </summary>
        public static string SHOW_SETTINGS_VIEW_COMMAND = "GARRADEXSettings";
        public static string SHOW_INITIAL_SETUP_VIEW_COMMAND = "GARRADEXInitialSetup";
        public static string SHOW_REVIEW_TIERED_PENSIONS_VIEW_COMMAND = "GARRADEXReviewTierPensions";
        public static string SHOW_PENSION_CONTRIBUTIONS_VIEW_COMMAND = "GARRADEXPensionContributions";
    }
}

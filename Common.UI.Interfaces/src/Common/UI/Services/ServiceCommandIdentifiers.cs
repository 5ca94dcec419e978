/*
 * String constants naming the commands that request shared services, such as the AE licence, AE,
 * SPS, navigation, settings, online payslips, timesheets and GDPR services.
 */
namespace Common.UI.Services
{
    public   class ServiceCommandIdentifiers
    {
        public static string GET_AE_SOFTWARE_LICENCE_COMMAND = "GetAESoftwareLicence";
        public static string GET_AESERVICE_COMMAND = "GetAeService";

        public static string GET_SPSSERVICE_COMMAND = "GetSPSService";

        /// <summary>
        /// The field's value is GetGARRADEXService, and callers get that string, not one that
        /// follows the field name.
        /// </summary>
        public static string GET_NHSSERVICE_COMMAND = "GetGARRADEXService";

        public static string GET_NAVIGATIONSERVICE_COMMAND = "GetNavigationService";

        public static string GET_SETTINGSSERVICE_COMMAND = "GetSettingsService";
		
		public static string GET_ONLINEPAYSLIPSSERVICE_COMMAND = "GetOnlinePayslipsService";

        public static string GET_TIMESHEETSSERVICE_COMMAND = "GetTimesheetsService";
        public static string GET_GDPRSERVICE_COMMAND = "GetGDPRService";
    }
}

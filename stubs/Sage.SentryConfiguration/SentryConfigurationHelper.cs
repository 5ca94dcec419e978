// Stand-in for the payroll program's licence configuration (Sage.SentryConfiguration, part of the
// payroll program's installation, not served by any registry here). The licence service is not
// here, so this stand-in always refuses: every module is not licensed and licensed menus stay
// hidden.
using Sage.Licensing.Sgl;

namespace Sage.SentryConfiguration
{
    public static class Constants
    {
        /// <summary>Module reference of the API import/export module.</summary>
        public const string MODULE_REFERENCE_API_IMPORT_EXPORT = "APIIMPORTEXPORT";
    }

    public static class SentryConfigurationHelper
    {
        public static LicenceState GetLicenceState(string moduleReference)
        {
            return LicenceState.NotLicensed;
        }

        /// <summary>The licensed menu shows only for a licensed module, which none is here.</summary>
        public static bool CanSeeCakeMenu()
        {
            return false;
        }
    }
}

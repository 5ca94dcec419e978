/*
 * Exported handler that reports whether the API import/export module is licensed in the Sentry
 * configuration, as the text True or False.
 */
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;
using Sage.Licensing.Sgl;
using CalbeTro.SentryException;
using Sage.SentryConfiguration;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class HasApiImportExportModuleRegisteredHandler : ClientHandler
    {
        public override string GetName()
        {
            return "HasApiImportExportModuleRegistered";
        }

        public override string GetValue()
        {
            var state = SentryConfigurationHelper.GetLicenceState(Constants.MODULE_REFERENCE_API_IMPORT_EXPORT);

            // Only the Licensed state gives True. Every other licence state falls through to
            // False.
            if (state == LicenceState.Licensed)
            {
                return "True";
            }

            return "False";
        }
    }
}

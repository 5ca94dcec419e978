/*
 * Reads the submissions path from the persistence operations and can copy that path to the
 * clipboard.
 */
using System.Windows;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.Helpers
{
    public class ExportFolderHelper
    {
        private readonly IAppServiceProviders _appServiceProviders;

        public ExportFolderHelper(IAppServiceProviders asp)
        {
            _appServiceProviders = asp;
        }

        public string GetExportFolderPath()
        {
            string exportPath = string.Empty;
            var pathLink = _appServiceProviders.PersistenceOperations.GetSubmissionsPath();
            // A failed validation leaves the empty string, which CopyLinktoClipboard then copies
            // as it is.
            if (pathLink.Validation.Succeeded)
            {
                exportPath = pathLink.Data;
            }

            return exportPath;
        }

        public void CopyLinktoClipboard()
        {
            // Clipboard.SetText needs an STA thread.
            Clipboard.SetText(this.GetExportFolderPath());
        }
    }
}

/*
 * Builds an export-documents context with production defaults, then lets a Payroll.json file on
 * the user's desktop override the environment, the HR portal URL, and the SolviVan context's
 * pre-prod flag, audience and scope. When the file is absent, the defaults are returned unchanged.
 * If an exception is thrown while deserialising or applying the file, only the SolviVan context is
 * reset to its default. Environment and portal URL values assigned before the failure stay in
 * place.
 */
using System;
using System.IO;
using System.Text.Json;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Options;
using QuaviTia.Payroll.UI.SolviVan;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    public class ExportDocumentsContextFactory : IExportDocumentsContextFactory
    {
        /// <inheritdoc />
        public IExportDocumentsContext GetContext(string userId)
        {
            // The defaults are PROD, a portal URL template with a {0} placeholder, and a SolviVan
            // context with pre-prod off and an empty audience and scope. These are what callers
            // get when no desktop file exists.
            var exportDocumentsContext = new ExportDocumentsContext
            {
                Environment = EnvironmentType.PROD,
                HRPortalUrl = "https://{0}.cake.hr/signin",
                SolviVanContext = SolviVanContextFactory.GetContext(false, userId, "", "")
            };

            string desktopFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            string desktopFile = Path.Combine(desktopFolder, "Payroll.json");

            if (File.Exists(desktopFile))
            {
                // The read happens before the try, so an unreadable file throws to the caller
                // instead of falling back to the defaults.
                var desktopJson = File.ReadAllText(desktopFile);
                try
                {
                    var desktopFileOptions = JsonSerializer.Deserialize<ExportDocumentsSettings>(desktopJson);

                    if (desktopFileOptions != null)
                    {
                        // A missing Documents section leaves Environment at the PROD default set
                        // above.
                        if (desktopFileOptions?.Documents != null)
                        {
                            // Only exact upper-case codes match. For example, "qa" or a null
                            // Environment falls to the default branch and yields PROD.
                            switch (desktopFileOptions.Documents.Environment)
                            {
                                case "DEV":
                                    exportDocumentsContext.Environment = EnvironmentType.DEV;
                                    break;
                                case "QA":
                                    exportDocumentsContext.Environment = EnvironmentType.QA;
                                    break;
                                case "QB":
                                    exportDocumentsContext.Environment = EnvironmentType.QB;
                                    break;
                                case "PP":
                                    exportDocumentsContext.Environment = EnvironmentType.PP;
                                    break;
                                default:
                                    exportDocumentsContext.Environment = EnvironmentType.PROD;
                                    break;
                            }
                        }

                        // An empty or missing portal URL keeps the {0} template from the defaults.
                        if (!String.IsNullOrEmpty(desktopFileOptions?.Documents?.CakePortalUrl))
                        {
                            exportDocumentsContext.HRPortalUrl = desktopFileOptions?.Documents?.CakePortalUrl;
                        }
                        
                        // When the file leaves audience and scope out, they stay empty strings,
                        // which matches the no-file context.
                        string audience = "";
                        string scope = "";

                        if (!String.IsNullOrEmpty(desktopFileOptions?.Documents?.CloudIdAudience))
                        {
                            audience = desktopFileOptions?.Documents?.CloudIdAudience;
                        }
                        if (!String.IsNullOrEmpty(desktopFileOptions?.Documents?.CloudIdScope))
                        {
                            scope = desktopFileOptions?.Documents?.CloudIdScope;
                        }
                        // The SolviVan context is rebuilt whenever the file deserialises to a
                        // non-null object. The pre-prod flag is taken from the settings root
                        // rather than from the Documents section.
                        exportDocumentsContext.SolviVanContext = SolviVanContextFactory.GetContext(
                            desktopFileOptions.PreProdSolviVan,
                            userId,
                            audience,
                            scope);
                    }
                }
                catch (Exception)
                {
                    // Any failure inside the try resets only the SolviVan context. Environment and
                    // HRPortalUrl values already assigned are kept.
                    exportDocumentsContext.SolviVanContext = SolviVanContextFactory.GetContext(false, userId, "", "");
                }

                return exportDocumentsContext;
            }

            return exportDocumentsContext;
        }
    }
}

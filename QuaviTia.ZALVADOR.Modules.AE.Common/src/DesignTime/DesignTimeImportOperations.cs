/*
 * Supplies fixed, in-memory answers for the import operations so that views can show provider
 * lists without running a real import. GetProviders builds a fresh list of four providers on every
 * call. GetAllProviders builds its list once per instance and returns that same list object on
 * every later call. GetProvidersWithActiveMembers and every import and preview method return null,
 * so callers must handle a null result. _providers is the only state the methods share.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeImportOperations : IImportOperations
    {
        /// <summary>
        /// Cache for GetAllProviders, null until that method's first call on this instance. The
        /// same list is handed out every time, so a caller that changes the returned collection
        /// changes what later calls see.
        /// </summary>
        private List<ProviderDTO> _providers;

        /// <summary>
        /// Builds a new list on each call, so one caller's changes never reach another, and the
        /// operation argument is not read. Each entry is flagged for file-name identification, and
        /// its SupportedFeatures holds plain strings: the first entry lists two features and the
        /// other three list one each.
        /// </summary>
        public ICollection<ProviderDTO> GetProviders(CommandOperation operation)
        {
            return new List<ProviderDTO>()
            {
                new ProviderDTO()
                {
                    Name = "NEST",
                    SupportsImportFileNameIdentification = true,
                    SupportedFeatures = new List<string>() { "Group", "PaymentSource" }
                },
                new ProviderDTO()
                {
                    Name = "Aviva",
                    SupportsImportFileNameIdentification = true,
                    SupportedFeatures = new List<string>() { "Group" }
                },
                new ProviderDTO()
                {
                    Name = "Scottish Widows",
                    SupportsImportFileNameIdentification = true,
                    SupportedFeatures = new List<string>() { "Group" }
                },
                new ProviderDTO()
                {
                    Name = "Peoples Pension",
                    SupportsImportFileNameIdentification = true,
                    SupportedFeatures = new List<string>() { "Group" }
                }
            };
        }

        /// <summary>
        /// Returns null rather than a result object, so callers must check for null before reading
        /// Data or Validation.
        /// </summary>
        public IResult<ICollection<ProviderDTO>> GetProvidersWithActiveMembers(CommandOperation operation)
        {
            return null;
        }

        public event EventHandler<RowProcessedEventArgs> RowImported;

        /// <summary>
        /// Passes the row and count through unchanged with the Imported action. The null check
        /// skips raising the event when nothing is subscribed.
        /// </summary>
        private void OnRowImported(object rowData, int count)
        {
            if (RowImported != null)
            {
                RowImported(this, new RowProcessedEventArgs(RowProcessedAction.Imported, rowData, count));
            }
        }

        /// <summary>
        /// Fills _providers only on the first call, then wraps that same list in a new result each
        /// time. The list holds twelve entries that alternate between two provider names, six of
        /// each, so a view bound to it shows repeated rows.
        /// </summary>
        public IResult<ICollection<ProviderDTO>> GetAllProviders(CommandOperation operation)
        {
            var result = new DesignTimeResult<ICollection<ProviderDTO>>();

            if (this._providers == null)
            {
                this._providers = new List<ProviderDTO>();
                this._providers.Add(new ProviderDTO { Name = "NEST", WebSiteUrl = new System.Uri("http://www.nestpensions.org.uk") });
                this._providers.Add(new ProviderDTO { Name = "Peoples Pension", WebSiteUrl = new System.Uri("http://www.thepeoplespension.co.uk") });
                this._providers.Add(new ProviderDTO { Name = "NEST", WebSiteUrl = new System.Uri("http://www.nestpensions.org.uk") });
                this._providers.Add(new ProviderDTO { Name = "Peoples Pension", WebSiteUrl = new System.Uri("http://www.thepeoplespension.co.uk") });
                this._providers.Add(new ProviderDTO { Name = "NEST", WebSiteUrl = new System.Uri("http://www.nestpensions.org.uk") });
                this._providers.Add(new ProviderDTO { Name = "Peoples Pension", WebSiteUrl = new System.Uri("http://www.thepeoplespension.co.uk") });
                this._providers.Add(new ProviderDTO { Name = "NEST", WebSiteUrl = new System.Uri("http://www.nestpensions.org.uk") });
                this._providers.Add(new ProviderDTO { Name = "Peoples Pension", WebSiteUrl = new System.Uri("http://www.thepeoplespension.co.uk") });
                this._providers.Add(new ProviderDTO { Name = "NEST", WebSiteUrl = new System.Uri("http://www.nestpensions.org.uk") });
                this._providers.Add(new ProviderDTO { Name = "Peoples Pension", WebSiteUrl = new System.Uri("http://www.thepeoplespension.co.uk") });
                this._providers.Add(new ProviderDTO { Name = "NEST", WebSiteUrl = new System.Uri("http://www.nestpensions.org.uk") });
                this._providers.Add(new ProviderDTO { Name = "Peoples Pension", WebSiteUrl = new System.Uri("http://www.thepeoplespension.co.uk") });
            }

            result.Data = this._providers;
            return result;
        }

        /// <summary>
        /// This method and the three import and preview methods after it ignore all their
        /// arguments, including the optional file type, and return null.
        /// </summary>
        public IEmployeeImportResult ImportFromFile(CommandOperation operation, ProviderDTO provider, IEnumerable<EmployeeDTO> employees, string fileName)
        {
            return null;
        }

        public IEmployeeImportResult ImportFromFolder(CommandOperation operation, ProviderDTO provider, IEnumerable<EmployeeDTO> employees, string folderPath, ImportExportFileType fileType = ImportExportFileType.Undefined)
        {
            return null;
        }

        public IEmployeeImportResult PreviewFromFile(CommandOperation operation, ProviderDTO provider, string fileName)
        {
            return null;
        }

        public IEmployeeImportResult PreviewFromFolder(CommandOperation operation, ProviderDTO provider, string folderPath, ImportExportFileType fileType = ImportExportFileType.Undefined)
        {
            return null;
        }

        public event EventHandler<RowProcessedEventArgs> RowProcessed;
    }
}

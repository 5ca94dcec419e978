using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DataProvision;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices.Interfaces;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Thin wrappers that build a PensionDataProvisionManager from rootProvisionPath on every call
    /// to import pension provider data files.
    /// </summary>
    public class ImportService : BaseDomainService, IImportService
    {
        /// <summary>
        /// Imports files from folder path based upon the provider name
        /// Located on the rootProvisionPath
        /// </summary>
        /// <param name="providerName"></param>
        /// <param name="importFolderPath">The import folder path</param>
        /// <param name="rootProvisionPath">The Autoenrolment.Service.Core rootProvisionPath</param>
        /// <returns></returns>
        public IBatchImportResult ImportFromFolder(string providerName, string importFolderPath, string rootProvisionPath)
        {
            // A new manager is created on each call, so no provider state is kept between imports.
            var dataProvisionManager = new PensionDataProvisionManager(null, rootProvisionPath);
            return dataProvisionManager.Import(providerName, importFolderPath);
        }

        /// <summary>
        /// Imports a file based upon the additional file format 
        /// Located on the rootProvisionPath
        /// </summary>
        /// <param name="providerName"></param>
        /// <param name="fileName"></param>
        /// <param name="rootProvisionPath"></param>
        /// <returns></returns>
        public IImportResult ImportFromFile(string providerName, string fileName, string rootProvisionPath)
        {
            var dataProvisionManager = new PensionDataProvisionManager(null, rootProvisionPath);
            // A single-file import always uses the Additional file format, unlike the folder
            // import, which leaves the format to the provider.
            return dataProvisionManager.Import(ImportType.File, FileType.Additional, providerName, fileName);
        }

        public IList<ProviderData> Providers(string rootProvisionPath)
        {
            IPensionDataProvisionManager dataProvisionManager = new PensionDataProvisionManager(null, rootProvisionPath);
            var providers = new List<ProviderData>();
            foreach (var provider in dataProvisionManager.Providers)
            {
                // Each provider is returned together with its additional data items, which are
                // looked up by provider name.
                providers.Add(new ProviderData(provider, dataProvisionManager.GetAdditionalDataItems(provider.ProviderName).ToList()));
            }
            
            return providers;
        }

        public IList<ImportFileInfo> GetImportFileInfo(string providerName, string folderPath, string rootProvisionPath)
        {
           return new PensionDataProvisionManager(null, rootProvisionPath).Provider(providerName).GetImportFileInfo(folderPath);
        }
    }
}

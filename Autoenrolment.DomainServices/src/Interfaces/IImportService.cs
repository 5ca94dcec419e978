using System;
using System.Collections.Generic;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Import service interface name.
    /// </summary>
    public interface IImportService : IDomainService, IDisposable
    {
        /// <summary>
        /// Imports from folder.
        /// </summary>
        /// <param name="providerName">The provider that this import is for</param>
        /// <param name="importFolderPath">The import folder.</param>
        /// <param name="rootProvisionPath">The root import path.</param>
        /// <returns>Import result for every file in the folder.</returns>
        IBatchImportResult ImportFromFolder(string providerName, string importFolderPath, string rootProvisionPath);

        /// <summary>
        /// Imports from file.
        /// </summary>
        /// <param name="providerName">The provider that this import is for.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="rootProvisionPath">The root provision path.</param>
        /// <returns>Import result for the one file, if it exists.</returns>
        IImportResult ImportFromFile(string providerName, string fileName, string rootProvisionPath);
        /// <summary>
        /// Gets the list of contributions from a folder.
        /// </summary>
        /// <param name="rootProvisionPath">The root provision path.</param>
        /// <returns></returns>
        IList<ProviderData> Providers(string rootProvisionPath);

        /// <summary>
        /// Gets the import file information.
        /// </summary>
        /// <param name="providerName">The provider that this import is for.</param>
        /// <param name="rootProvisionPath">The root provision path.</param>
        /// <param name="folderPath">The folder path.</param>
        /// <returns></returns>
        IList<ImportFileInfo> GetImportFileInfo(string providerName, string folderPath, string rootProvisionPath);
    }
}

namespace Autoenrolment.AppServices.Interfaces
{
  using System.Collections.Generic;
  using Autoenrolment.AppServices.Interfaces.DTOs;

  /// <summary>
  /// Validator to be used during import and export operations.
  /// </summary>
  public interface IImportExportOperationsValidator
  {
    /// <summary>
    /// Validates the import operation.
    /// </summary>
    /// <param name="importMechanism">How the import operation will be performed.</param>
    /// <param name="operation">The type of Import process to perform: Preview or Import.</param>
    /// <param name="provider">The provider to import the data for.</param>
    /// <param name="fileOrFolderName">The file name / folder paths to import from.</param>
    /// <param name="employees">The collection of employees to import data for (only required for <see cref="ImportMechanism.Folder"/>.</param>
    /// <returns>An <see cref="IEmployeeImportResult"/></returns>
    IEmployeeImportResult Validate(ImportMechanism importMechanism, ImportOperation operation, ProviderDTO provider, string fileOrFolderName, IEnumerable<EmployeeDTO> employees = null);

    /// <summary>
    /// Validates the export operation.
    /// </summary>
    /// <param name="provider">The provider to export the data for.</param>
    /// <param name="folderPath">The location to export the files to.</param>
    /// <returns>An <see cref="IEmployeeExportResult"/></returns>
    IEmployeeExportResult Validate(ProviderDTO provider, string folderPath);
  }
}

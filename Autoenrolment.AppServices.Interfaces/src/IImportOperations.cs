namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Operations that handle importing pay data from third party payroll
  /// packages.
  /// </summary>
  [Description("Import Operations")]
  public interface IImportOperations
  {
    /// <summary>
    /// Preview the pay data from files in the supplied folder.
    /// </summary>
    /// <remarks>
    /// Note that paths MUST follow the chosen payroll implementation file naming standards.
    /// </remarks>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to import the data for.</param>
    /// <param name="folderPath">The location folder to import the files from.</param>
    /// <param name="fileType">The type of file to import.</param>
    /// <returns>An <code>IEmployeeImportResult</code> containing the preview items.</returns>
    IEmployeeImportResult PreviewFromFolder(CommandOperation operation, ProviderDTO provider, string folderPath, ImportExportFileType fileType = default(ImportExportFileType));

    /// <summary>
    /// To import the employee pay data from the given folder.
    /// </summary>
    /// <remarks>
    /// Note that paths MUST follow the chosen payroll implementation file naming standards.
    /// Pay data will be added to the supplied Employees and upserted to the database.
    ///
    /// Note that when calling this operation the OnRowProcessed event will be raised as each
    /// row in the file is validated indicating whether it was able to be imported or not.
    /// </remarks>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to import the data for.</param>
    /// <param name="employees">The employee details to update with pay data.</param>
    /// <param name="folderPath">The location folder to import the files from.</param>
    /// <param name="fileType">The type of files to import.</param>
    /// <returns>An <code>IEmployeeImportResult</code> containing the imported items.</returns>
    IEmployeeImportResult ImportFromFolder(CommandOperation operation, ProviderDTO provider, IEnumerable<EmployeeDTO> employees, string folderPath, ImportExportFileType fileType = default(ImportExportFileType));

    /// <summary>
    /// To preview the employee pay data from the given file.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to import the data for.</param>
    /// <param name="fileName">The location fileName to import from.</param>
    /// <returns>An<code>IEmployeeImportResult</code> containing the preview items.</returns>
    IEmployeeImportResult PreviewFromFile(CommandOperation operation, ProviderDTO provider, string fileName);

    /// <summary>
    /// To import the employee pay data from the given file.
    /// </summary>
    /// <remarks>
    /// Note that paths MUST follow the chosen payroll implementation file naming standards.
    /// Pay data will be added to the supplied Employees and upserted to the database.
    ///
    /// Note that when calling this operation the OnRowProcessed event will be raised as each
    /// row in the file is validated indicating whether it was able to be imported or not.
    /// </remarks>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to import the data for.</param>
    /// <param name="employees">The employee details to update with pay data.</param>
    /// <param name="fileName">The location of the file to import from.</param>
    /// <returns>An <code>IEmployeeImportResult</code> containing the imported items.</returns>
    IEmployeeImportResult ImportFromFile(CommandOperation operation, ProviderDTO provider, IEnumerable<EmployeeDTO> employees, string fileName);

    /// <summary>
    /// Retrieves all the providers currently supported.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <returns>An <see cref="IResult"/>containing a list of <see cref="ProviderDTO"/></returns>
    IResult<ICollection<ProviderDTO>> GetAllProviders(CommandOperation operation);

    /// <summary>
    /// Event indicating a row has been imported.
    /// </summary>
    event EventHandler<RowProcessedEventArgs> RowImported;

    /// <summary>
    /// Event indicating a row has been processed.
    /// </summary>
    event EventHandler<RowProcessedEventArgs> RowProcessed;
  }
}

namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Operations that handle exporting of employee details to pension provider.
  /// </summary>
  [Description("Export Operations")]
  public interface IExportOperations
  {
    /// <summary>
    /// Preview the employee details that will be exported.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to export the records for</param>
    /// <param name="includeHistorical">Whether to include historical employee details.</param>
    /// <returns>An export result containing the export items found.</returns>
    IEmployeeExportPreviewResult Preview(CommandOperation operation, ProviderDTO provider, bool includeHistorical = false);

    /// <summary>
    /// Update the pension provider with employee details.
    /// </summary>
    /// <remarks>
    /// Note that when calling this operation the OnRowProcessed event will be raised as each
    /// employee details are exported to the provider.
    /// </remarks>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to export the records for</param>
    /// <param name="employees">The list of employees to export for</param>
    /// <param name="includeHistorical">Whether to include historical employee details.</param>
    /// <returns>An export result containing the export items found.</returns>
    IEmployeeExportResult Export(CommandOperation operation, ProviderDTO provider, IEnumerable<EmployeeDTO> employees, bool includeHistorical = false);

    /// <summary>
    /// Retrieves the details of employee exports that are awaiting processing by the provider.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to retrieve pending exports for</param>
    /// <returns>An <code>IResult</code> containing a collection of <code>ProviderExportItemDTO</code>.</returns>
    IEmployeeExportResult GetPendingExports(CommandOperation operation, ProviderDTO provider);

    /// <summary>
    /// Retrieves the details of employee exports that have been processed by the provider.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="provider">The provider to retrieve processed exports for</param>
    /// <returns>An <code>IResult</code> containing a collection of <code>ProviderExportItemDTO</code>.</returns>
    IEmployeeExportResult GetProcessedExports(CommandOperation operation, ProviderDTO provider);

    /// <summary>
    /// Update the uploaded export rows with additional data from the payroll.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="providerDTO">Provider to update the rows for</param>
    /// <param name="additionalData">A collection of key/value pairs of additional info</param>
    /// <returns>An <see cref="IResult"/> signifying success or failure of the operation.</returns>
    IResult UpdateAdditionalDataItems(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<KeyValuePair<string, string>> additionalData);

    /// <summary>
    /// Updates the supplied list of historical exports with information from the payroll.
    /// </summary>
    /// <param name="operation">Operation being performed.</param>
    /// <param name="providerName">The Provider specific data provision strand being used</param>
    /// <param name="lastKnownSettings">Contains information on the CRN, WorkerRef and LastKnownWorkerGroups for each ExportItem to be updated.</param>
    /// <returns>An <see cref="IResult"/> signifying success or failure of the operation.</returns>
    IResult UpdateLastKnownWorkerGroups(CommandOperation operation, string providerName, IEnumerable<Tuple<string, DateTime?, string, string>> lastKnownSettings);

    /// <summary>
    /// Set the status of the supplied export identifiers to accepted.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="providerDTO">The provider this update applies to</param>
    /// <param name="exportIds">The employee exports that need updating</param>
    /// <returns>An <code>IResult</code> containing the result of the operation.</returns>
    IResult SetExportItemStatusAccepted(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<int> exportIds);

    /// <summary>
    /// Set the status of the supplied export identifiers to rejected.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="providerDTO">The provider this update applies to</param>
    /// <param name="exportIds">The employee exports that need updating</param>
    /// <returns>An <code>IResult</code> containing the result of the operation.</returns>
    IResult SetExportItemStatusRejected(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<int> exportIds);

    /// <summary>
    /// Set the status of the supplied export identifiers back to pending - to undo a rejected or accepted state.
    /// </summary>
    /// <param name="operation">Operation being performed</param>
    /// <param name="providerDTO">The provider this update applies to</param>
    /// <param name="exportIds">The employee exports that need updating</param>
    /// <returns>An <code>IResult</code> containing the result of the operation.</returns>
    IResult UndoExportItemStatus(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<int> exportIds);

    /// <summary>
    /// Retrieves the details of employees that have or had a scheme with the given provider.
    /// </summary>
    /// <param name="pdxProviderIdentifier">The provider to look for (PDX identifier)</param>
    /// <returns>An IResult containing a collection of <see cref="DTOs.HillValleyEmployeeDTO"/> </returns>
    IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderScheme(string pdxProviderIdentifier);

    /// <summary>
    /// Retrieves the details of employees that have or had a scheme with the given provider.
    /// </summary>
    /// <param name="provider">The provider to look for</param>
    /// <returns>An <see cref="IResult"/> containing a collection of <see cref="DTOs.HillValleyEmployeeDTO"/> </returns>
    IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderScheme(AEProvider provider);

    /// <summary>
    /// To recalculate the Employees Pay Value Auto Enrolment Status.
    /// </summary>
    /// <param name="employees">The collection of <see cref="DTOs.HillValleyEmployeeDTO"/> </param>
    /// <returns>An <see cref="IResult"/> containing a collection of <see cref="DTOs.EmployeeAEStatusChangedDTO"/> </returns>
    IResult<ICollection<EmployeeAEStatusChangedDTO>> ChangePayValueAEStatus(ICollection<HillValleyEmployeeDTO> employees);

    /// <summary>
    /// Reset the Employees Pay Value Auto Enrolment Status.
    /// </summary>
    /// <param name="employeesAEStatus">The collection of <see cref="DTOs.EmployeeAEStatusChangedDTO"/> </param>
    /// <returns>An <see cref="IResult"/> containing a collection of <see cref="DTOs.EmployeeAEStatusChangedDTO"/> </returns>
    IResult ResetPayValueAEStatus(ICollection<EmployeeAEStatusChangedDTO> employeesAEStatus);

    /// <summary>
    /// Event indicating a row has been processed.
    /// </summary>
    event EventHandler<RowProcessedEventArgs> RowExported;
  }
}

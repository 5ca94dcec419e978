/*
 * Combines the outcomes of a batch employee import into one result: when the batch succeeded, each
 * item is imported and its data and validation entries are appended, and when it failed, only each
 * item's validation results are mapped.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.DataProvision.Interfaces;
using SDK.ExternalServices.Interfaces;
using SDK.AppServices;
using Autoenrolment.DomainServices;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices
    {
        internal IEmployeeImportResult PerformBatchImport(CommandOperation operation, IBatchImportResult batchResult, IEnumerable<EmployeeDTO> employees, ProviderDTO provider, string folderPath)
        {
            var employeeImportResult = new EmployeeImportResult();

            if (batchResult != null)
            {
                if (batchResult.Succeeded)
                {
                    foreach (var result in batchResult.ImportResults)
                    {
                        // Every item is imported against the same employee set and provider, and
                        // results are appended in item order.
                        var individualResult = this.PerformImport(operation, result, employees, provider);
                        employeeImportResult.Data.AddRange(individualResult.Data);
                        employeeImportResult.Validation.AddRange(individualResult.Validation);
                    }
                }
                else
                {
                    // When the batch failed, no item is imported; only each item's validation
                    // outcome is copied into the combined result.
                    foreach (var result in batchResult.ImportResults)
                    {
                        MapValidationResults(result, employeeImportResult);
                    }
                }
            }
            else
            {
                // A null batch result is treated as a failure rather than returned as an empty
                // result.
                throw new System.InvalidOperationException("The import failed unexpectedly.");
            }

            return employeeImportResult;
        }
    }
}

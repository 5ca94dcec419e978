using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.AppServices.Mappers;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE
    {
        /// <summary>
        /// Performs an import using the ADR import source steps.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="importResult">The import result.</param>
        /// <param name="employees">The employees.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>
        /// The IEmployeeImportResult that ADR uses
        /// </returns>
        internal IEmployeeImportResult PerformImport(CommandOperation operation, IImportResult importResult, IEnumerable<EmployeeDTO> employees, ProviderDTO provider)
        {
            // The same result object collects the validation messages and the employee data for
            // every path through this method.
            var result = new EmployeeImportResult();

            //dictionary that groups together all the entities to be processed by each handler
            var groupedImportEntities = new Dictionary<ImportType, IEnumerable<ImportMethodData>>();

            // When the raw import failed, no rows are grouped and no handler runs; only the
            // import's own validation errors are mapped.
            if (importResult.Succeeded)
            {
                //convert the data back to the common structure using DynamicCast to enumerate the data the intermediate format cannot determine the type of and must be worked out.
                foreach (dynamic row in ((dynamic)importResult.Data).Rows)
                {
                    //map the correct strategy for import
                    EnumMapper.Map<ImportType, SDK.API.Interfaces.Enumerations.ImportType>(row.ImportType);

                    //find the matching employee so that we can populate the employee DTO
                    var employee = employees.SingleOrDefault(e =>
                    {
                        // SingleOrDefault throws if two employees produce the same truncated id,
                        // which stops the whole import.
                        var truncated_nino = e.PayrollId;
                        // Payroll ids are cut to their first 30 characters before comparing with
                        // the row's alternative id. For example, a 35-character id matches a row
                        // that holds only its first 30 characters.
                        if (truncated_nino.Length > 30)
                            truncated_nino = truncated_nino.Substring(0, 30);
                        return truncated_nino == row.AlternativeUniqueId;
                    });

                    //if the employee has been found
                    if (employee != null)
                    {
                        //if there is a processing instruction for the import type
                        if (_importDelegates.ContainsKey(row.ImportType))
                        {
                            //check if the grouped import items contain the key otherwise add it to the dictionary
                            if (!groupedImportEntities.ContainsKey(row.ImportType) || groupedImportEntities[row.ImportType] == null)
                                groupedImportEntities[row.ImportType] = new List<ImportMethodData>();

                            //add the data
                            ((List<ImportMethodData>) groupedImportEntities[row.ImportType]).Add(
                                new ImportMethodData
                                {
                                    Employee = employee, RowData = row
                                });
                        }
                        else
                        {
                            // Only rows with a matched employee reach this check. A row of an
                            // unsupported kind whose employee is unknown is skipped without error.
                            throw new NotSupportedException(string.Format("The importType {0} is not supported.",
                                row.ImportType));
                        }
                    }
                }

                //For each of the template entity groups process them using the appropriate processor strategy
                foreach (var importEntityGroup in groupedImportEntities)
                {
                    // Each group holds the rows of one import kind, so each handler receives all
                    // of its rows in a single call.
                    IResult importInstructionResult =
                        _importDelegates[importEntityGroup.Key].Invoke(operation, importEntityGroup.Value);

                    //if the import instruction result is not null then determine which validation results should be populated into the EmployeeImportResult Validation collection.
                    if (operation == CommandOperation.Import)
                    {
                        if (importInstructionResult != null)
                        {
                            // Only failed validations are copied in checking mode, and of those
                            // only the Error results. Warnings from a failed handler are
                            // discarded.
                            if (importInstructionResult.Validation.Succeeded == false)
                            {
                                foreach (IValidationResult validation in
                                    from r in importInstructionResult.Validation.ToArray()
                                    where r.ResultType == ValidationResultType.Error
                                    select r)
                                {
                                    //if the validation result is not an employee specific validation result then find the employee the validation result belongs to
                                    if (validation is EmployeeValidationResult)
                                    {
                                        // Results that are already employee-specific are passed
                                        // through unchanged.
                                        result.Validation.Add(validation);
                                    }
                                    else
                                    {
                                        // A UID of -1 means the result is not tied to the row
                                        // itself, so the parent UID is used instead. If both are
                                        // -1, no employee is looked up and the error is dropped.
                                        int      employeeId     = validation.UID == -1 ? validation.ParentUID : validation.UID;
                                        EmployeeDTO employeeFound = null;

                                        if (employeeId != -1)
                                            employeeFound =
                                                employees.SingleOrDefault(e => e.Reference == employeeId);

                                        // Errors whose employee cannot be matched by Reference are
                                        // skipped rather than reported.
                                        if (employeeFound != null)
                                            result.Validation.Add(new EmployeeValidationResult(
                                                employeeFound.Forename + " " + employeeFound.Surname,
                                                employeeFound.NINumber, employeeFound.Reference.ToString(),
                                                validation.Description,
                                                EnumMapper.Map<ImportType, SDK.API.Interfaces.Enumerations.ImportType>(
                                                    importEntityGroup.Key)));
                                    }
                                }

                                // The employees of the failing group are returned as the data, so
                                // the caller can see who was involved.
                                result.Data.AddRange(importEntityGroup.Value.Select(v => v.Employee));
                                // In checking mode the first group with failed validation ends the
                                // run, and any later groups are never invoked.
                                return result;
                            }
                        }
                    }
                    else if (operation == CommandOperation.Execute)
                    {
                        if (importInstructionResult != null)
                        {
                            // Handler validation is copied as a whole in run mode, whatever the
                            // result types, and the group's employees are added with it.
                            if (importInstructionResult.Validation != null)
                            {
                                result.Validation.AddRange(importInstructionResult.Validation);
                                result.Data.AddRange(importEntityGroup.Value.Select(v => v.Employee));
                            }
                        }
                        // In run mode every group is handled in turn; the ordering of groups comes
                        // from the dictionary enumeration.
                        continue;
                    }
                }
            }
            else
            {
                //map the validation errors from the raw import.
                MapValidationResults(importResult, result);
            }

            return result;
        }
    }
}

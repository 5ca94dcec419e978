/*
 * Imports pension opt-ins and builds previews of imported employee data. ImportOptIn turns each
 * row's employee into an opt-in DTO and hands the whole list to the opt-in operations in one call.
 * The per-file PerformPreview matches rows to company employees by payroll id, loads their pension
 * assessments as DTOs, and then runs PerformImport in Validate mode to gather validation messages.
 * The batch overload merges these per-file previews. Employee-read events are relayed to
 * RowProcessed subscribers as progress.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ImportType = SDK.API.Interfaces.Enumerations.ImportType;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices, IAppServiceAE
    {
        /// <summary>
        /// The first employee without a pension scheme ends the whole call with a single validation
        /// message, so no employee in the set is opted in.
        /// </summary>
        internal IResult ImportOptIn(CommandOperation operation, IEnumerable<ImportMethodData> importData)
        {
            var optIns = new List<OptInDTO>();

            foreach (ImportMethodData data in importData)
            {
                // A null employee throws instead of being reported as a validation message.
                if (data.Employee == null) throw new ArgumentNullException("Employee cannot be null");
                if (data.Employee.PensionScheme == null)
                {
                    var clientResult = new EmployeeImportResult();
                    clientResult.Validation.Add(new EmployeeValidationResult(data.Employee.Forename + " " + data.Employee.Surname, data.Employee.NINumber, data.Employee.Reference.ToString(), "Employee not in pension scheme", ImportType.PensionOptIns));
                    return clientResult;
                }

                // Any exception while building the DTO is rethrown as InvalidDataException, with
                // the original kept as the inner exception.
                try
                {
                    OptInDTO dto = new OptInDTO
                    {
                        PensionScheme = data.Employee.PensionScheme.UID,
                        Employee = data.Employee.UID,
                        JobHolderStatus = data.Employee.AEType,
                        OptInNoticeDate = data.RowData.OptInDate
                    };

                    optIns.Add(dto);
                }
                catch (Exception ex)
                {
                    throw new InvalidDataException("There is an unexpected problem with the CSV data", ex);
                }
            }

            // This is reached only when every row has passed the checks above.
            return _optInOperations.OptInEmployees(operation, optIns);
        }

        /// <summary>
        /// RowProcessed is raised through a null-conditional call, so nothing happens when there
        /// are no subscribers.
        /// </summary>
        internal void ImportOps_Domain_EmployeeRead(object sender, EmployeeReadEventArgs e)
        {
            RowProcessed?.Invoke(this, new RowProcessedEventArgs(RowProcessedAction.RowImported, new RowInfoDTO()
            {
                Name = e.FullName
            },
            e.EmployeeCount));
        }

        internal ImportMethodDictionary GetImportMethodDelegates() => _importDelegates;

        /// <summary>
        /// A null batchResult yields an empty result. Otherwise each import result is previewed on
        /// its own, and the data and validation lists are appended in the batch's order.
        /// </summary>
        internal IEmployeeImportResult PerformPreview(CommandOperation operation, IBatchImportResult batchResult, ProviderDTO provider, string folderPath,
            ImportExportFileType fileType = ImportExportFileType.CSVImport)
        {
            var finalClientResult = new EmployeeImportResult();
            if (batchResult != null)
            {
                foreach (IImportResult importResult in batchResult.ImportResults)
                {
                    IEmployeeImportResult clientResult = PerformPreview(operation, importResult, provider);
                    finalClientResult.Data.AddRange(clientResult.Data);
                    finalClientResult.Validation.AddRange(clientResult.Validation);
                }
            }

            return finalClientResult;
        }

        internal IEmployeeImportResult PerformPreview(CommandOperation operation, IImportResult importResult, ProviderDTO provider)
        {
            var result = new EmployeeImportResult();

            ImportType clientImportType = SDK.AppServices.Mappers.EnumMapper.Map<SDK.DataProvision.Interfaces.ImportType, ImportType>(importResult.ImportType);

            // An import result that did not succeed skips matching and only has its validation
            // results mapped.
            if (importResult != null && importResult.Succeeded)
            {
                ICollection<IEmployee> allEmployees = null;

                // All of the company's employees are loaded once, so every row is matched in
                // memory.
                Transaction.Query(null, (scope) =>
                {
                    Company company = AEServicesDataProxy.GetCompany();
                    allEmployees = company.Navigation.Employees();
                });

                var importedEmployees = new List<IEmployee>();

                // Find employees from the imported data by matching the alternative unique id against the payroll id
                foreach (var dataRow in ((dynamic)importResult.Data).Rows)
                {
                    // Rows with an empty alternative unique id are skipped silently: they are
                    // neither matched nor reported.
                    if (!string.IsNullOrEmpty(dataRow.AlternativeUniqueId))
                    {
                        // SingleOrDefault throws if more than one employee matches the same value.
                        // Payroll ids are cut to their first 30 characters before the comparison,
                        // so a 35-character payroll id matches a row holding its first 30
                        // characters.
                        IEmployee existingEmployee = allEmployees.SingleOrDefault(e =>
                        {
                            string payrollId = e.PayrollId;
                            if (payrollId.Length > 30)
                            {
                                payrollId = payrollId.Substring(0, 30);
                            }
                            return payrollId == dataRow.AlternativeUniqueId;
                        });

                        if (existingEmployee != null)
                        {
                            importedEmployees.Add(existingEmployee);
                        }
                        else
                        {
                            // The reference is shown as N/A because no employee was found for this
                            // row.
                            result.Validation.Add(new EmployeeValidationResult(dataRow.Forename + " " + dataRow.Surname, dataRow.NiNumber, "N/A", "Employee could not be matched.", clientImportType));
                        }
                    }
                }

                ICollection<EmployeeDTO> importedWithPension = null;

                Transaction.Query<IEmployeeService>(null, (scope) =>
                {
                    Company company = AEServicesDataProxy.GetCompany();
                    // Only the references of matched employees are passed in, so unmatched rows
                    // get no data entry.
                    List<EmployeeAssessment> importedEmployeesWithPension = scope.Service.GetAllEmployeesWithPensionSchemes(company, importedEmployees.Select(e => e.TypedUID.Reference).ToList()).ToList();
                    importedWithPension = DTOMapper.Map<EmployeeAssessment, EmployeeDTO>(importedEmployeesWithPension);

                    // The index steps through importedEmployeesWithPension alongside the mapped
                    // DTOs, so each DTO takes the pension scheme of the assessment at the same
                    // position.
                    int index = 0;
                    foreach (EmployeeDTO e in importedWithPension)
                    {
                        e.PensionScheme = DTOMapper.Map<Autoenrolment.DomainServices.Projections.PensionScheme, PensionSchemeDTO>(importedEmployeesWithPension[index].PensionScheme);
                        e.ImportAction = clientImportType;
                        result.Data.Add(e);
                        index++;
                    }
                });

                // Only the validation messages from this Validate-mode run are kept. The preview
                // data comes from the DTOs added above.
                result.Validation.AddRange(this.PerformImport(CommandOperation.Validate, importResult, importedWithPension, provider).Validation);
            }
            else
            {
                // Only the validation results are copied into the result; Data stays empty for
                // this import.
                MapValidationResults(importResult, result);
            }

            return result;
        }
    }
}

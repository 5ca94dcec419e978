/*
 * Collects employees on a provider's pension schemes, overwrites and restores each employee's
 * pay-value auto-enrolment status, and builds export previews. Every data access runs inside a
 * Transaction.Query or Transaction.Command callback, which reports into the result's Validation.
 * Commands call scope.Completed() only after all their updates are queued. ChangePayValueAEStatus
 * returns each employee's status as it was before the change, in the form that
 * ResetPayValueAEStatus accepts to write it back. PreviewExport runs the export service, matches
 * each produced row to one of the caller's employees, and attaches row-level errors or warnings
 * through AddValidationResults.
 */
namespace Autoenrolment.AppServices
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Autoenrolment.AppServices.Interfaces;
    using Autoenrolment.AppServices.Interfaces.DTOs;
    using Autoenrolment.DataProvision.Interfaces;
    using Autoenrolment.DomainServices;
    using Autoenrolment.DomainServices.Calculation;
    using Autoenrolment.DomainServices.Interfaces;
    using Autoenrolment.DomainServices.Projections;
    using SDK.API.Interfaces;
    using SDK.AppServices;
    using SDK.AppServices.Mappers;
    using SDK.CrossCutting;
    using SDK.DataProvision.Interfaces;
    using SDK.DomainServices;

    public partial class AppServiceAE : BaseAppServices, IAccessRightsOperations, IAppServiceAE
    {
        public IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderScheme(SDK.API.Interfaces.Enumerations.AEProvider provider)
        {
            // Data starts as an empty collection, so callers get a non-null collection even when
            // the query fails before any assignment.
            var result = new Result<ICollection<HillValleyEmployeeDTO>>
            {
                Data = new Collection<HillValleyEmployeeDTO>()
            };

            Transaction.Query<IEmployeeService>(result.Validation,
                scope =>
                {
                    // The API provider enum is mapped to the domain enum before the company's
                    // schemes are filtered by provider.
                    var schemes = this.AEServicesDataProxy
                        .GetCompany()
                        .Navigation
                        .PensionSchemesWithProvider(EnumMapper.Map<SDK.API.Interfaces.Enumerations.AEProvider, SDK.DomainServices.Interfaces.AEProvider>(provider));

                    var employees = this.GetEmployeesWithProviderSchemes(schemes);

                    // Data is replaced rather than merged, while the inner call's validation is
                    // appended to whatever the transaction has already recorded.
                    result.Data = employees.Data;
                    result.Validation.AddRange(employees.Validation);
                });

            return result;
        }

        public IResult<ICollection<EmployeeAEStatusChangedDTO>> ChangePayValueAEStatus(ICollection<HillValleyEmployeeDTO> employees)
        {
            var result = new Result<ICollection<EmployeeAEStatusChangedDTO>> { Data = new List<EmployeeAEStatusChangedDTO>() };
            Transaction.Command<IEmployeeService>(CommandOperation.None, result.Validation, scope =>
            {
                var company = this.AEServicesDataProxy.GetCompany();

                // Pay values for all requested employees are fetched in one call and then looked
                // up per employee in the loop below.
                var ids = employees.Select(e => (EmployeeIdentifier)IdentificationMapper.IdToEntity(e.UID)).ToArray();

                var pays = company.Navigation.EmployeesPayValues(ids);

                foreach (var item in employees)
                {
                    var empId = IdentificationMapper.IdToEntity(item.UID) as EmployeeIdentifier;

                    // First throws InvalidOperationException when no loaded pay value has this
                    // employee's reference, and that exception aborts the whole command.
                    var pay = pays.First(p => p.TypedUID.Reference == empId.Reference);

                    // The status is read before the pay value is overwritten, so the returned DTO
                    // holds the previous status.
                    var status = new EmployeeAEStatusChangedDTO { UID = item.UID, AEStatus = EnumMapper.Map<SDK.DomainServices.Interfaces.AutoEnrolmentStatus, SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus>(pay.AutoEnrolmentStatus) };

                    // Employees with a null or empty scheme list are neither updated nor included
                    // in the returned list.
                    if (item.EmployeeQualifyingSchemes != null && item.EmployeeQualifyingSchemes.Count > 0)
                    {
                        EmployeePensionDTO schemeFound = null;
                        // The statuses are searched only when there are two or more schemes. For
                        // example, with schemes [A not enrolled, B enrolled, C enrolled], B is
                        // chosen because it is the first enrolled one. A single scheme is used as
                        // it is, whatever its status.
                        if (item.EmployeeQualifyingSchemes.Count > 1)
                        {
                            foreach (var pensionScheme in item.EmployeeQualifyingSchemes)
                            {
                                if (EnrolmentStatusHelper.IsEmployeeEnrolled(pensionScheme.AEStatus))
                                {
                                    schemeFound = pensionScheme;
                                    break;
                                }
                            }
                        }
                        // When no scheme is enrolled, the first scheme is the fallback.
                        schemeFound = schemeFound ?? item.EmployeeQualifyingSchemes.First();

                        pay.AutoEnrolmentStatus = EnumMapper.Map<SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(schemeFound.AEStatus);

                        State.UnitOfWork.Update(pay);
                        result.Data.Add(status);
                    }
                }

                // Completed is reached only after every selected pay value has been passed to
                // Update.
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Writes each given status back onto the matching pay value. Its input has the same shape
        /// as the output of ChangePayValueAEStatus. The result only carries the transaction's
        /// validation.
        /// </summary>
        public IResult ResetPayValueAEStatus(ICollection<EmployeeAEStatusChangedDTO> employeesAEStatus)
        {
            var result = new Result<ICollection<int>> { Data = new List<int>() };
            Transaction.Command<IEmployeeService>(CommandOperation.None, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var ids = employeesAEStatus.Select(e => (EmployeeIdentifier)IdentificationMapper.IdToEntity(e.UID)).ToArray();
                var pays = company.Navigation.EmployeesPayValues(ids);
                foreach (var item in employeesAEStatus)
                {
                    var empId = IdentificationMapper.IdToEntity(item.UID) as EmployeeIdentifier;
                    // As in ChangePayValueAEStatus, a missing pay value makes First throw and
                    // abort the command.
                    var pay = pays.First(p => p.TypedUID.Reference == empId.Reference);
                    pay.AutoEnrolmentStatus = EnumMapper.Map<SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(item.AEStatus);
                    State.UnitOfWork.Update(pay);
                }

                scope.Completed();
            });

            return result;
        }

        public event EventHandler<RowProcessedEventArgs> RowExported;

        internal IEnumerable<IGrouping<string, PensionScheme>> SchemesGroupedByReference(ICollection<PensionScheme> schemes)
        {
            // The key is SchemeReference, or ProvidersReference when SchemeReference is blank. For
            // example, schemes with references "S1", "" (provider "P9") and "S1" form the groups
            // "S1" with two schemes and "P9" with one.
            return schemes.GroupBy(s => string.IsNullOrWhiteSpace(s.SchemeReference) ? s.ProvidersReference : s.SchemeReference);
        }

        internal bool AnyEmployeesWithFrequency(SDK.DomainServices.Interfaces.EmployeePaymentPeriod eFreq)
        {
            // The validation collected here is discarded. If the query fails, the method returns
            // false.
            var result = new Result();
            var any = false;

            Transaction.Query(result.Validation, scope =>
            {
                var company = this.AEServicesDataProxy.GetCompany();
                // Null is passed as the second filter argument.
                any = company.Navigation.AnyEmployeesWithPayFrequency(eFreq, null);
            });

            return any;
        }

        /// <summary>
        /// Ids default to null and are forwarded unchanged to the employee service. The method
        /// returns null if the query fails before assigning summaries.
        /// </summary>
        internal ICollection<EmployeeAssessment> GetEmployeeSummaries(List<int> ids = null)
        {
            var result = new Result();
            ICollection<EmployeeAssessment> summaries = null;

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();

                summaries = scope.Service.GetAllEmployeesWithPensionSchemes(company, ids);
            });

            return summaries;
        }

        internal IResult<DateTime?> GetStagingDate()
        {
            var result = new Result<DateTime?>();

            Transaction.Query(result.Validation, scope =>
            {
                var aeSettings = this.AEServicesDataProxy.GetCompany().Navigation.AutoEnrolmentSetting();

                result.Data = aeSettings.TPRStagingDate;
            });

            // The check also throws when the query failed and left Data unset, so callers never
            // receive a result without a date.
            if (!result.Data.HasValue)
            {
                throw new InvalidOperationException("Staging date cannot be null");
            }

            return result;
        }

        private static List<ExportDTO> MapToDTO(IEnumerable<ExportLogData> logData)
        {
            List<ExportDTO> exportData = new List<ExportDTO>();

            // Null log data yields an empty list rather than null.
            if (logData != null)
            {
                foreach (var log in logData)
                {
                    exportData.Add(new ExportDTO()
                    {
                        Id = log.ExportID,
                        GroupId = log.ExportGroupID,
                        CanBeUndone = log.CanEditExportStatus,
                        Description = log.Description,
                        FilePath = log.FilePath,
                        Status = SDK.AppServices.Mappers.EnumMapper.Map<Autoenrolment.DataProvision.Interfaces.ExportStatus, SDK.API.Interfaces.Enumerations.ExportStatus>(log.ExportStatus),
                        PeriodStartDate = log.PeriodStart,
                        CreatedDate = log.CreateDate
                    });
                }
            }

            return exportData;
        }

        private IEmployeeExportResult ValidateExportParameters(ProviderDTO providerDTO)
        {
            var exportTypeCheckResult = this._importExportOperationsValidator.Validate(providerDTO, this._dataProvisionFolderPath);

            if (!exportTypeCheckResult.Validation.Succeeded)
            {
                // Only the first failure's description is raised, so any later validation messages
                // are lost.
                throw new InvalidOperationException(exportTypeCheckResult.Validation.First().Description);
            }

            return exportTypeCheckResult;
        }

        /// <summary>
        /// Runs the export service inside a command and returns a preview holding the given file
        /// data, the matched employees and their messages.
        /// </summary>
        private IEmployeeExportPreviewResult PreviewExport(PensionFileData fileData, IEnumerable<EmployeeDTO> employees, string providerName)
        {
            var previewResult = new EmployeeExportPreviewResult();
            previewResult.FileData = fileData;
            var batchResult = new Result<IBatchExportResult>();
            Transaction.Command<IExportService>(CommandOperation.None, batchResult.Validation, scope =>
            {
                batchResult.Data = scope.Service.PreviewExport(this.ExportFolderPath(), providerName, fileData);
                scope.Completed();
            });

            // On failure or missing data, the preview is returned with FileData and the service
            // validation but no employees.
            if (!batchResult.Validation.Succeeded || batchResult.Data == null)
            {
                previewResult.Validation.AddRange(batchResult.Validation);
                return previewResult;
            }

            foreach (IExportResult exportResult in batchResult.Data.ExportResults)
            {
                // Errors and warnings that have a Location belong to a row. Errors with a blank
                // Location apply to the whole export.
                var empErrors = exportResult.ValidationResults.Errors.Where(err => !string.IsNullOrWhiteSpace(err.Location));
                var empWarnings = exportResult.ValidationResults.Warnings.Where(err => !string.IsNullOrWhiteSpace(err.Location));
                var generalErrors = exportResult.ValidationResults.Errors.Where(err => string.IsNullOrWhiteSpace(err.Location));

                // The export data is read dynamically, and each row is cast to PensionDataRecord.
                foreach (dynamic employeeRow in ((dynamic)exportResult.Data).Rows)
                {
                    PensionDataRecord record = (PensionDataRecord)employeeRow;
                    EmployeeDTO employee = null;

                    foreach (var empl in employees)
                    {
                        // A row matches an employee only when the payroll id matches the row's
                        // alternative id, the export action equals the mapped export type, and the
                        // period start dates are equal. The first match wins.
                        if (Matches(empl.PayrollId, record.AlternativeUniqueId) && empl.ExportAction == EnumMapper.Map<SDK.DataProvision.Interfaces.ExportType, SDK.API.Interfaces.Enumerations.ExportType>(record.ExportType))
                        {
                            if (empl.PeriodStartDate == record.PayPeriodStart)
                            {
                                employee = empl;
                                // The pay frequency is written onto the caller's own DTO instance.
                                employee.ExportFrequency = record.PayFrequency;
                                break;
                            }
                        }
                    }

                    // Rows with no matching employee add nothing to the preview, including their
                    // errors.
                    if (employee != null)
                    {
                        previewResult.Data.Add(employee);

                        // Row errors are reported only for a failed export and warnings only for a
                        // successful one, so warnings on a failed export are dropped.
                        if (!exportResult.Succeeded && empErrors.Any())
                        {
                            AddValidationResults(previewResult, exportResult, empErrors, record, employee, SDK.API.Interfaces.ValidationResultType.Error);
                        }
                        else if (exportResult.Succeeded && empWarnings.Any())
                        {
                            AddValidationResults(previewResult, exportResult, empWarnings, record, employee, SDK.API.Interfaces.ValidationResultType.Warning);
                        }
                    }
                }

                // General errors become plain client validation entries that carry only the
                // description.
                if (!exportResult.Succeeded && generalErrors.Any())
                {
                    foreach (var err in generalErrors)
                    {
                        previewResult.Validation.Add(new SDK.AppServices.ValidationResultClientImpl()
                        {
                            Description = err.Description
                        });
                    }
                }
            }

            return previewResult;
        }

        /// <summary>
        /// Adds one EmployeeValidationResult for each message whose Location matches the employee's
        /// payroll id. Each result carries the employee's full name, NI number, reference, the
        /// mapped export type and the row's pay period start.
        /// </summary>
        private void AddValidationResults(EmployeeExportPreviewResult result, IExportResult exportResult, IEnumerable<SDK.DataProvision.Interfaces.ValidationResult> empErrors, dynamic employeeRow, EmployeeDTO employee, SDK.API.Interfaces.ValidationResultType resultType)
        {
            foreach (var err in empErrors)
            {
                if (Matches(employee.PayrollId, err.Location))
                {
                    var validationResult = new EmployeeValidationResult(
                        err.Location,
                        employee.Forename + " " + employee.Surname,
                        employee.NINumber,
                        employee.Reference.ToString(),
                        err.Description,
                        EnumMapper.Map<SDK.DataProvision.Interfaces.ExportType, SDK.API.Interfaces.Enumerations.ExportType>(exportResult.ExportTypes),
                        employeeRow.PayPeriodStart)
                    {
                        ResultType = resultType
                    };

                    result.Validation.Add(validationResult);
                }
            }
        }
    }
}

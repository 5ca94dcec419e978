/*
 * Imports employee data from provider files and lists the available providers. PreviewFromFile and
 * ImportFromFile follow the same path: the request is checked by _importExportOperationsValidator,
 * the file is read through IImportService inside an Insert transaction, and the first validation
 * message is thrown as an InvalidOperationException. After that, the data goes to PerformPreview
 * or PerformImport. GetAllProviders queries the data provision folder and maps what it finds.
 * ImportOptOut turns imported rows into OptOutDTOs and hands them to OptOutOperations, staying
 * subscribed to its OptOutProcessed event only for that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices;
using SDK.CrossCutting;
using SDK.AppServices;
using SDK.API.Interfaces.Enumerations;
using SDK.API.Interfaces;
using SDK.DataProvision.Interfaces;
using SDK.ExternalServices.Interfaces;
using System.Collections;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices.Interfaces;
using QuaviTia.DALRONO.People.Payroll.Interprocess;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : SDK.AppServices.BaseAppServices, Autoenrolment.AppServices.Interfaces.IAccessRightsOperations, Autoenrolment.AppServices.Interfaces.IAppServiceAE, SDK.API.Interfaces.IAppService, SDK.API.Interfaces.IServiceEvents, SDK.API.Interfaces.IPessimisticLock, SDK.API.Interfaces.IDTOValidation, SDK.API.Interfaces.IProfiling, SDK.API.Interfaces.IConfiguration, IDisposable, SDK.CrossCutting.IAuthorisable, Autoenrolment.AppServices.Interfaces.ICompanySetupOperations, Autoenrolment.AppServices.Interfaces.ICorrespondenceOperations, Autoenrolment.AppServices.Interfaces.IPhasingOperations, Autoenrolment.AppServices.Interfaces.ICyclicalReEnrolmentOperations, Autoenrolment.AppServices.Interfaces.IExportOperations, Autoenrolment.AppServices.Interfaces.IHillValleyWorkflowOperations, Autoenrolment.AppServices.Interfaces.IImportOperations, Autoenrolment.AppServices.Interfaces.IJsonImportOperations, Autoenrolment.AppServices.Interfaces.IPaymentOperations, Autoenrolment.AppServices.Interfaces.IAssessmentOperations, Autoenrolment.AppServices.Interfaces.IPensionSchemeOperations, Autoenrolment.AppServices.Interfaces.IEmployeeOperations, Autoenrolment.AppServices.Interfaces.IOptInOperations, Autoenrolment.AppServices.Interfaces.IOptOutOperations, Autoenrolment.AppServices.Interfaces.IPostponementOperations, Autoenrolment.AppServices.Interfaces.IRollbackOperations, Autoenrolment.AppServices.Interfaces.ISettingsOperations
    {        
        public IEmployeeImportResult PreviewFromFile(CommandOperation operation, ProviderDTO providerDTO, string fileName)
        {
            // The validator runs before any file is read; employees is passed as null because a
            // preview has no selected employees yet.
            IEmployeeImportResult validationResult = _importExportOperationsValidator.Validate(ImportMechanism.File, ImportOperation.Preview, providerDTO, fileName, null);
            //Validation here
            if (!validationResult.Validation.Succeeded)
            {
                // Only the first validation message becomes the exception text, so any further
                // messages are dropped.
                throw new InvalidOperationException(validationResult.Validation.ElementAt(0).Description);
            }
            var result = new Result<IImportResult>();

            // The transaction reports into result.Validation, and that is checked straight after
            // the lambda rather than by catching exceptions here.
            Transaction.Command<IImportService>(CommandOperation.Insert, result.Validation, (ICommandScope<IImportService> scope) =>
            {
                result.Data = scope.Service.ImportFromFile(providerDTO.Name, fileName, _dataProvisionFolderPath);
                scope.Completed();
            });
            if (!result.Validation.Succeeded)
            {
                throw new InvalidOperationException(result.Validation.ElementAt(0).Description);
            }
            // The preview works from freshly parsed file data and never archives the file.
            return PerformPreview(operation, result.Data, providerDTO);
        }



        public IEmployeeImportResult ImportFromFile(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<EmployeeDTO> employees, string fileName)
        {
            // Unlike preview, the validator here also receives the employees chosen for import.
            IEmployeeImportResult validationResult = _importExportOperationsValidator.Validate(ImportMechanism.File, ImportOperation.Import, providerDTO, fileName, employees);
            //Validation here
            if (!validationResult.Validation.Succeeded)
            {
                throw new InvalidOperationException(validationResult.Validation.ElementAt(0).Description);
            }
            var result = new Result<IImportResult>();

            // The file is parsed again rather than reusing a preview's result, so the import works
            // on the file as it is now.
            Transaction.Command<IImportService>(CommandOperation.Insert, result.Validation, (ICommandScope<IImportService> scope) =>
            {
                result.Data = scope.Service.ImportFromFile(providerDTO.Name, fileName, _dataProvisionFolderPath);
                scope.Completed();
            });
            if (!result.Validation.Succeeded)
            {
                throw new InvalidOperationException(result.Validation.ElementAt(0).Description);
            }
            // validationResult is overwritten here, so the caller gets the outcome of the import,
            // not of the earlier validation.
            validationResult = PerformImport(operation, result.Data, employees, providerDTO);

            // The file is archived only when the import succeeded; on failure ArchiveProcessedFile
            // is not called.
            if (validationResult.Validation.Succeeded)
            {
                //if no problems then archive file
                ArchiveProcessedFile(fileName);
            }
            return validationResult;
        }

        public IResult<ICollection<ProviderDTO>> GetAllProviders(CommandOperation operation)
        {
            var result = new Result<ICollection<ProviderDTO>>();

            Result<IEnumerable<ProviderData>> providerResult = new Result<IEnumerable<ProviderData>>();

            // A failing query leaves its errors in result.Validation, and the early return below
            // hands back a result with no Data.
            Transaction.Query<IImportService>(result.Validation, (IQueryScope<IImportService> scope) =>
            {
                // The explicit cast throws InvalidCastException if Providers returns anything that
                // is not an IEnumerable<ProviderData>.
                providerResult.Data = (IEnumerable<ProviderData>)scope.Service.Providers(_dataProvisionFolderPath);
            });

            if (!result.Validation.Succeeded)
            {
                return result;
            }

            result.Data = MapProviderData(providerResult.Data);

            return result;
        }

        public event EventHandler<RowProcessedEventArgs> RowImported;
        public event EventHandler<RowProcessedEventArgs> RowProcessed;

        internal IResult ImportOptOut(CommandOperation operation, IEnumerable<ImportMethodData> importData)
        {
            // The handler is attached for this call only; the finally block removes it, so
            // repeated calls don't stack handlers, even when an exception escapes.
            OptOutOperations.OptOutProcessed += OptOutOperations_OptOutProcessed;

            try
            {
                var result = new EmployeeImportResult();

                List<OptOutDTO> dtos = new List<OptOutDTO>();

                foreach (var m in importData)
                {
                    // A row with no employee aborts the whole import with an exception, while a
                    // missing scheme below is only recorded as a validation failure.
                    if (m.Employee == null)
                    {
                        throw new ArgumentNullException("Employee cannot be null");
                    }

                    // Failures are collected rather than thrown, so every row lacking a scheme is
                    // reported together in one result.
                    if (m.Employee.PensionScheme == null)
                    {
                        result.Validation.Add(
                            new EmployeeValidationResult(
                                m.Employee.Forename + " " + m.Employee.Surname,
                                m.Employee.NINumber,
                                m.Employee.Reference.ToString(),
                                "Employee not in pension scheme",
                                SDK.API.Interfaces.Enumerations.ImportType.PensionOptOuts)
                            );
                    }

                    try
                    {
                        // Once any row has failed, later rows are still checked for a scheme but
                        // no more DTOs are built; the collected failures are returned below
                        // instead of calling OptOutEmployees.
                        if (result.Validation.Succeeded)
                        {
                            // Refund rows use the contribution cessation date as the notice date;
                            // every other import type uses OptOutDate.
                            var optoutDate = m.RowData.ImportType == SDK.DataProvision.Interfaces.ImportType.Refund ? m.RowData.ContributionCessationEffectiveDate : m.RowData.OptOutDate;

                            // RefundContribution depends only on the member refund; for example, a
                            // member refund of 0 with an employer refund of 50 gives false.
                            dtos.Add(new OptOutDTO()
                            {
                                Employee = m.Employee.UID,
                                EmployeeName = m.Employee.FullName,
                                EmployeeAlternativeUniqueId = m.RowData.AlternativeUniqueId,
                                PensionScheme = m.Employee.PensionScheme.UID,
                                JobHolderStatus = m.Employee.AEType,
                                AutoEnrolmentStatus = SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus.OptOut, // 20.5+ - automatically opt employee out
                                OptOutNoticeReceived = optoutDate,
                                EmployeeRefundAmount = Convert.ToDouble(m.RowData.MemberContributionRefund),
                                EmployerRefundAmount = Convert.ToDouble(m.RowData.EmployerContributionRefund),
                                RefundContribution = m.RowData.MemberContributionRefund > 0,
                                RefundPaidDirectlyByProvider = false
                            });

                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading or converting a row's values is rethrown as
                        // InvalidDataException, with the original kept as the inner exception.
                        throw new System.IO.InvalidDataException("There is an unexpected problem with the CSV data", ex);
                    }
                }

                if (result.Validation.Succeeded == false)
                {
                    return result;
                }

                // Reached only when no row failed validation, so every imported row has a DTO in
                // the batch.
                return OptOutOperations.OptOutEmployees(operation, dtos);
            }
            finally
            {
                OptOutOperations.OptOutProcessed -= OptOutOperations_OptOutProcessed;
            }
        }
    }
}

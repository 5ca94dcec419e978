/*
 * Implements the starter import flow against the Payroll API. It lists starters, validates people,
 * imports each starter, deletes cached person records on rejection, and builds the report of
 * successful imports. Every API operation goes through a controller requested from the supplied
 * IPayrollApi, so the processor keeps no state beyond a fixed column list. Import calls the
 * starter controller once per employee and sorts each outcome into the Imported or Failed list of
 * a single ImportResults. Exceptions are turned into failures, so one bad record does not stop the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;
using CombinedEmployeeDto = QuaviTia.Payroll.Shared.Presentation.CombinedEmployeeDto;

namespace QuaviTia.Payroll.UI.Employees.HR.Processors
{
    /// <summary>
    ///   Processor for a Starter.
    /// </summary>
    public class ImportStartersProcessor : IImportProcessor
    {
        /// <summary>
        /// These are the lower-case header keys to show. ShowColumn matches them exactly, so
        /// "Surname" with a capital letter would be hidden.
        /// </summary>
        private static readonly string[] ColumnHeaders = new[]
        {
            "surname",
            "forename",
            "ni number",
            "date of birth",
            "start date",
            "view more"
        };

        /// <inheritdoc />
        public string ReadMoreHyperlink
        {
            get
            {
                // The link is the resource prefix with a fixed suffix appended, and it is rebuilt
                // on every read.
                return ResourceHelper.GetString("Sage.Redirect.Prefix") + "11500";
            }
        }

        /// <inheritdoc />
        public string ReadMoreText
        {
            get
            {
                // Callers receive null because no read-more text is provided.
                return null;
            }
        }

        /// <inheritdoc />
        public string Title => "Import: Starters";

        /// <inheritdoc />
        public string BannerText => ResourceHelper.GetString("Import.Starters.BannerText");

        /// <inheritdoc />
        public string ImportDialogIntroductionText => "You're about to import data for";

        /// <inheritdoc />
        public string GetImportDialogText(int numberOfEmployees)
        {
            // No extra dialog text is produced, whatever the employee count.
            return String.Empty;
        }

        /// <inheritdoc />
        public async Task<IImportResults> Import(IPayrollApi api, IList<CombinedEmployeeWrapper> employees, string authenticationToken)
        {
            if (employees == null)
            {
                throw new ArgumentNullException(nameof(employees));
            }

            // An empty list returns an empty result before any controller is requested, so the api
            // argument is not touched in that case.
            if (employees.Count == 0)
            {
                return new ImportResults();
            }

            IImportStarterController importStarterController = api.GetController<IImportStarterController>();
            ImportResults results = new ImportResults();

            // Wrappers whose CacheEmployee is null are skipped and appear in neither Imported nor
            // Failed. For example, three employees with one lacking a cache record give at most
            // two entries.
            foreach (CombinedEmployeeWrapper wrapper in employees.Where(e => ((CombinedEmployeeDto)e).CacheEmployee != null))
            {
                try
                {
                    // Each call is awaited before the next, so imports run one at a time in list
                    // order.
                    IResult result = await importStarterController.ImportStarterAsync(authenticationToken, ((CombinedEmployeeDto)wrapper).CacheEmployee);
                    AddImportResults(results, wrapper, result);
                }
                catch(Exception e)
                {
                    // The exception message becomes the only message recorded for that employee's
                    // failure.
                    AddImportResults(results, wrapper, new Result { Succeeded = false, Messages = new List<string> { e.Message } });
                }
            }

            return results;
        }

        private static void AddImportResults(ImportResults results, CombinedEmployeeWrapper wrapper, IResult importStarterResult)
        {
            // A null result, or one with Succeeded false, is recorded as a failure. In both
            // branches the messages are copied into a new list, which is empty when the source has
            // none.
            if (importStarterResult != null && importStarterResult.Succeeded)
            {
                results.Imported.Add(new ImportResult
                {
                    Wrapper = wrapper,
                    Result = new Result
                    {
                        Succeeded = true,
                        Messages = importStarterResult.Messages?.ToList() ?? new List<string>()
                    }
                });
            }
            else
            {
                results.Failed.Add(new ImportResult
                {
                    Wrapper = wrapper,
                    Result = new Result
                    {
                        Succeeded = false,
                        Messages = importStarterResult?.Messages?.ToList() ?? new List<string>()
                    }
                });
            }
        }

        /// <inheritdoc />
        public async Task Reject(IPayrollApi api, IList<RejectPersonDto> employees, string authenticationToken)
        {
            IImportCachePersonController cacheController = api.GetController<IImportCachePersonController>();
            // All rejected people's cached records are deleted in one call, and the authentication
            // token is not used. A null list throws from Select before any deletion.
            await cacheController.DeleteAsync(employees.Select(e => e.Person).ToList());
        }

        /// <inheritdoc />
        public bool ShowColumn(string columnName)
        {
            return ColumnHeaders.Contains(columnName);
        }

        /// <inheritdoc />
        public IResult<IList<Shared.Presentation.CombinedEmployeeDto>> GetEmployees(IPayrollApi api, DateTime? dateFrom)
        {
            IStarterController combinedEmployeeController = api.GetController<IStarterController>();

            // dateFrom is forwarded unchanged to the starter controller.
            return combinedEmployeeController.Get(dateFrom);
        }

        /// <inheritdoc />
        public QuaviTia.Payroll.API.PropertyDetailGenerators.IEmployeePropertiesGenerator GetPropertyGenerator(Shared.Presentation.PersonDto payrollEmployee, Shared.Presentation.PersonDto cacheEmployee)
        {
            return HrEmployeePropertyGeneratorFactory.Instance.GetEmployeePropertiesGenerator(payrollEmployee, cacheEmployee);
        }

        /// <inheritdoc />
        public ICollection<IValidationResultHolder> ValidatePerson(IPayrollApi api, PersonDto person)
        {
            IPayrollPersonController controller = api.GetController<IPayrollPersonController>();

            var result = controller.ValidatePerson(person);
            // Returns null when the controller returns no result, otherwise that result's Data.
            return result?.Data;
        }

        /// <inheritdoc />
        public RadFlowDocument GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees)
        {
            return PdfSuccessfulImportReportHelper.GenerateSuccessfulImportDocument(importedEmployees);
        }

        /// <inheritdoc />
        public void GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees, RadFlowDocumentEditor editor)
        {
            PdfSuccessfulImportReportHelper.GenerateSuccessfulImportDocument(importedEmployees, editor);
        }

        /// <inheritdoc />
        public IResult<string> ValidatePersonWithPayroll(IPayrollApi api, PersonDto person)
        {
            IStarterController controller = api.GetController<IStarterController>();
            // The second argument is always passed as null.
            return controller.ValidateCacheEmployeeWithPayroll(person, null);
        }

        public PaymentFrequencyValidationStatus ValidatePaymentFrequencies(IPayrollApi api, IList<PersonDto> employeesToImport)
        {
            IPayrollPersonController controller = api.GetController<IPayrollPersonController>();
            // Data is read directly from the controller's result without a null check.
            return controller.ValidatePaymentFrequencies(employeesToImport).Data;
        }
    }
}

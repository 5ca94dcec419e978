/*
 * Drives the leaver import: it supplies the dialog and banner text, fetches candidate leavers from
 * the leaver controller, and validates people. For each employee with a payroll record, it sends
 * the cache employee to the leaver controller one at a time and sorts each reply into the imported
 * or failed list. Rejecting people deletes them from the import cache. Report documents come from
 * a PDF report helper, and payment frequencies are never checked for this import.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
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

namespace QuaviTia.Payroll.UI.Employees.HR.Processors
{
    public class ImportLeaversProcessor : IImportProcessor
    {
        /// <summary>
        /// ShowColumn matches against these with default, case-sensitive string equality, so a
        /// caller passing "Surname" instead of "surname" gets false.
        /// </summary>
        private static readonly string[] ColumnHeaders = { "surname", "forename", "leaving date", "view more", "deceased" };
        
        public string ReadMoreHyperlink
        {
            // Built from a localised prefix resource with a fixed numeric suffix appended;
            // changing either changes the link the read-more text opens.
            get => $"{ResourceHelper.GetString("Sage.Redirect.Prefix")}11501";
        }

        public string ReadMoreText => "Read more.";

        public string Title => "Import: Leavers";

        public string BannerText
        {
            get => ResourceHelper.GetString("Import.Leavers.BannerText");
        }

        public string ImportDialogIntroductionText => "You're about to import a Leave Date for";

        public string GetImportDialogText(int numberOfEmployees)
        {
            // Exactly one selects the singular wording; any other count, including zero, gets the
            // plural text. Both strings end with two CRLF pairs, so further text appended by a
            // caller starts after a blank line.
            if (numberOfEmployees == 1)
            {
                return "This employee will be excluded from future payroll processing.  You should have processed the final payroll run for the selected employee.\r\n\r\n";
            }

            return "Employees will be excluded from future payroll processing.  You should have processed the final payroll run for the selected employees.\r\n\r\n";
        }

        public async Task<IImportResults> Import(IPayrollApi api, IList<CombinedEmployeeWrapper> employees, string authenticationToken)
        {
            var results = new ImportResults();

            var importLeaverController = api.GetController<ILeaverController>();

            // Employees without a payroll record are skipped and appear in neither result list.
            // Each call is awaited before the next starts, so imports run one after another, and
            // an exception stops the loop after the earlier imports have completed.
            foreach (var employee in employees.Where(e => e.PayrollEmployee != null))
            {
                // The cache copy, not the payroll record, is what gets sent for import.
                var importLeaverResults = await importLeaverController.ImportLeaverAsync(authenticationToken, employee.CacheEmployee);
                AddImportResults(results, employee, importLeaverResults);
            }

            // Only Imported and Failed are filled here; Updated and Uploaded stay empty.
            return results;
        }

        private static void AddImportResults(ImportResults results, CombinedEmployeeWrapper wrapper, IResult importLeaverResults)
        {
            // Both branches copy the reply's messages into a fresh Result, and a null message set
            // becomes an empty list, so consumers need no null check.
            if (importLeaverResults.Succeeded)
            {
                results.Imported.Add(new ImportResult
                {
                    Wrapper = wrapper,
                    Result = new Result
                    {
                        Succeeded = true,
                        Messages = importLeaverResults.Messages?.ToList() ?? new List<string>(),
                    },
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
                        Messages = importLeaverResults.Messages?.ToList() ?? new List<string>(),
                    },
                });
            }
        }

        public async Task Reject(IPayrollApi api, IList<RejectPersonDto> employees, string authenticationToken)
        {
            var cachePersonController = api.GetController<IImportCachePersonController>();
            // Only each entry's Person is sent, in a single delete call for the whole list.
            await cachePersonController.DeleteAsync(employees.Select(e => e.Person).ToList());
        }

        public bool ShowColumn(string columnName)
        {
            return ColumnHeaders.Contains(columnName);
        }

        public IResult<IList<CombinedEmployeeDto>> GetEmployees(IPayrollApi api, DateTime? dateFrom)
        {
            var leaverController = api.GetController<ILeaverController>();
            // dateFrom passes straight through to the controller.
            return leaverController.Get(dateFrom);
        }

        public IEmployeePropertiesGenerator GetPropertyGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee)
        {
            return HrEmployeePropertyGeneratorFactory.Instance.GetLeaverPropertiesGenerator(payrollEmployee, cacheEmployee);
        }

        public ICollection<IValidationResultHolder> ValidatePerson(IPayrollApi api, PersonDto person)
        {
            var leaverController = api.GetController<ILeaverController>();
            var validateResult = leaverController.ValidateLeaver(person);
            // Only the Data payload is returned; the result's success flag and messages are
            // dropped here.
            return validateResult.Data;
        }

        public IResult<string> ValidatePersonWithPayroll(IPayrollApi api, PersonDto person)
        {
            var leaverController = api.GetController<ILeaverController>();
            // This processor always passes null as the second argument.
            var validateResult = leaverController.ValidateCacheEmployeeWithPayroll(person, null);
            return validateResult;
        }

        public RadFlowDocument GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees)
        {
            return PdfSuccessfulImportLeaversReportHelper.GenerateSuccessfulImportDocument(importedEmployees);
        }

        public void GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees, RadFlowDocumentEditor editor)
        {
            PdfSuccessfulImportLeaversReportHelper.GenerateSuccessfulImportDocument(importedEmployees, editor);
        }

        public PaymentFrequencyValidationStatus ValidatePaymentFrequencies(IPayrollApi api, IList<PersonDto> employees)
        {
            // Always None whatever the inputs, so a leaver import never reports a payment
            // frequency problem.
            return PaymentFrequencyValidationStatus.None;
        }
    }
}

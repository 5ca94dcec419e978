/*
 * Provides the leaver import: the dialog text, the visible columns, the import and rejection
 * actions, and validation, with most work passed to the leaver, watermark and import-cache
 * controllers. Import calls MakeLeaver once per employee that has a payroll record and sorts each
 * outcome into Imported or Failed. Only the imported employees then get a watermark and are
 * removed from the import cache. Reject adds watermarks first, then uploads a rejected status for
 * every entry, and clears the cache only if that upload succeeds. Report generation and employee
 * lookup are handed to helpers and controllers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Presentation;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;

namespace QuaviTia.Payroll.UI.Import.Processors
{
    public class ImportLeaversProcessor : IImportProcessor
    {
        /// <summary>
        /// ShowColumn matches these names exactly and is case-sensitive, so a grid header must use
        /// this same lower-case text to be shown.
        /// </summary>
        private static readonly string[] ColumnHeaders = new[]
        {
            "surname", "forename", "leaving date", "view more", "deceased"
        };

        /// <summary>
        /// Built again on each read: the resource prefix with a fixed suffix appended.
        /// </summary>
        public string ReadMoreHyperlink => $"{ResourceHelper.GetString("Sage.Redirect.Prefix")}11501";
        public string ReadMoreText => "Read more.";
        public string Title => "Import: Leavers";
        public string BannerText => ResourceHelper.GetString("Import.Leavers.BannerText");
        public string ImportDialogIntroductionText => "You're about to import a Leave Date for";

        public string GetImportDialogText(int numberOfEmployees)
        {
            // Only a count of exactly one gets the singular wording; any other count, including
            // zero, gets the plural text. Both texts end with two line breaks.
            if (numberOfEmployees == 1)
            {
                return
                    "This employee will be excluded from future payroll processing.  You should have processed the final payroll run for the selected employee.\r\n\r\n";
            }

            return
                "Employees will be excluded from future payroll processing.  You should have processed the final payroll run for the selected employees.\r\n\r\n";
        }

        public async Task<IImportResults> Import(IPayrollApi api, IList<CombinedEmployeeWrapper> employees, string authenticationToken)
        {
            var results = new ImportResults();

            var leaverController = api.GetController<ILeaverController>();

            // Employees without a PayrollEmployee are skipped and appear in neither Imported nor
            // Failed. Each MakeLeaver call is awaited before the next one starts, so results keep
            // the input order.
            foreach (var employee in employees.Where(e => e.PayrollEmployee != null))
            {
                var saveResult = await leaverController.MakeLeaver(authenticationToken, employee?.CacheEmployee);

                // The IResult is stored with its wrapper in both branches, so failure details stay
                // with the employee they belong to.
                if (!saveResult.Succeeded)
                {
                    results.Failed.Add(new ImportResult
                    {
                        Result = saveResult,
                        Wrapper = employee
                    });
                }
                else
                {
                    results.Imported.Add(new ImportResult
                    {
                        Result = saveResult,
                        Wrapper = employee
                    });
                }
            }

            // The follow-up steps run only when at least one employee succeeded. Failed employees
            // are not watermarked and stay in the import cache.
            if (results.Imported != null && results.Imported.Any())
            {
                var employeeWaterMarkController = api.GetController<IEmployeeWaterMarkController>();
                // The watermark and cache-delete calls take the payroll-side records, not the
                // cache records that were passed to MakeLeaver.
                var payrollEmployees = results.Imported.Select(i => i.Wrapper.PayrollEmployee).ToList();
                await employeeWaterMarkController.AddAsync(payrollEmployees);

                var importCachePersonController = api.GetController<IImportCachePersonController>();
                await importCachePersonController.DeleteAsync(payrollEmployees);
            }
     
            return results;
        }

        public async Task Reject(IPayrollApi api, IList<RejectPersonDto> employees, string authenticationToken)
        {
            // Watermarks are added before the upload and stay whether or not the upload succeeds.
            // Entries with a null Person are left out here.
            var employeeWaterMarkController = api.GetController<IEmployeeWaterMarkController>();
            var payrollEmployees = employees.Select(e => e.Person).Where(e => e != null).ToList();
            await employeeWaterMarkController.AddAsync(payrollEmployees);

            var leaverController = api.GetController<ILeaverController>();
            // One status is built for every rejected entry, including entries without a Person,
            // and each carries the entry's note.
            var uploadResult = await leaverController.UploadStatusToServiceAsync(authenticationToken, employees.Select(p => new StarterLeaverStatusDto
            {
                StarterLeaverId = p.Person?.LeaverId ?? new System.Guid(),
                StatusType = StatusTypes.Leaver,
                Status = States.Rejected,
                RejectNote = p.Note
            }).ToList());

            // If the upload fails, the rejected people stay in the import cache, but the
            // watermarks added above are not undone.
            if (uploadResult.Succeeded)
            {
                var importCachePersonController = api.GetController<IImportCachePersonController>();
                await importCachePersonController.DeleteAsync(employees.Select(e => e.Person).ToList());
            }
        }

        public bool ShowColumn(string columnName)
        {
            // Uses the exact, case-sensitive match described for ColumnHeaders.
            return ColumnHeaders.Contains(columnName);
        }

        public IResult<IList<CombinedEmployeeDto>> GetEmployees(IPayrollApi api, DateTime? dateFrom)
        {
            var leaverController = api.GetController<ILeaverController>();
            // A null dateFrom is forwarded unchanged to the controller.
            return leaverController.Get(dateFrom);
        }

        public IEmployeePropertiesGenerator GetPropertyGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee)
        {
            return EmployeePropertyGeneratorFactory.Instance.GetLeaverPropertiesGenerator(payrollEmployee, cacheEmployee);
        }

        public ICollection<IValidationResultHolder> ValidatePerson(IPayrollApi api, PersonDto person)
        {
            var leaver = api.GetController<ILeaverController>();
            // Returns only Data, so the caller never sees the result's success flag.
            return leaver.ValidateLeaver(person).Data;
        }

        public IResult<string> ValidatePersonWithPayroll(IPayrollApi api, PersonDto person)
        {
            var leaver = api.GetController<ILeaverController>();
            // The second argument is always passed as null.
            return leaver.ValidateCacheEmployeeWithPayroll(person, null);
        }

        public RadFlowDocument GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees)
        {
            return PdfSuccessfulImportLeaversReportHelper.GenerateSuccessfulImportDocument(importedEmployees);
        }

        /// <summary>
        /// This overload writes into the caller's editor instead of building a new document.
        /// </summary>
        public void GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees, RadFlowDocumentEditor editor)
        {
            PdfSuccessfulImportLeaversReportHelper.GenerateSuccessfulImportDocument(importedEmployees, editor);
        }

        public PaymentFrequencyValidationStatus ValidatePaymentFrequencies(IPayrollApi api, IList<PersonDto> employees)
        {
            // No check is done: every input, including an empty list, reports Valid.
            return PaymentFrequencyValidationStatus.Valid;
        }
    }
}

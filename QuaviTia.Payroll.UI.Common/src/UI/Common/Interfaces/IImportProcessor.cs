using QuaviTia.Payroll.API;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.UI.Common.Wrappers;
using Telerik.Windows.Documents.Flow.Model;
using Telerik.Windows.Documents.Flow.Model.Editing;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// Provides access to a series of methods used to import and validate data
    /// </summary>
    public interface IImportProcessor
    {
        /// <summary>
        /// The title of the import processor
        /// </summary>
        string Title { get; }

        /// <summary>
        /// The banner text description for the window
        /// </summary>
        string BannerText { get; }

        /// <summary>
        /// Gets the Hyperlink address for help pages
        /// </summary>
        string ReadMoreHyperlink { get; }

        /// <summary>
        /// Read more hyperlink text
        /// </summary>
        string ReadMoreText { get; }

        /// <summary>
        /// The text used in the import dialog intro subtitle
        /// </summary>
        string ImportDialogIntroductionText { get; }

        /// <summary>
        /// Import the results
        /// </summary>
        /// <param name="api"></param>
        /// <param name="employees">A list of employees to import</param>
        /// <param name="authenticationToken">Authentication token used to authenticate against the API</param>
        /// <returns>Extended result information for the results</returns>
        Task<IImportResults> Import(IPayrollApi api, IList<CombinedEmployeeWrapper> employees, string authenticationToken);

        /// <summary>
        /// Rejects people in Maintain Data
        /// </summary>
        /// <param name="api"></param>
        /// <param name="employees">-A list of employees to reject</param>
        /// <param name="authenticationToken"></param>
        /// <returns></returns>
        Task Reject(IPayrollApi api, IList<RejectPersonDto> employees, string authenticationToken);

        /// <summary>
        /// Validates a person against the web api using server side validation.
        /// </summary>
        /// <param name="person">
        /// A person object that is to be validated.
        /// </param>
        /// <returns>
        /// Returns a validation result containing a list of validation errors if any were 
        /// found, otherwise validation is considered a success.
        /// </returns>
        ICollection<IValidationResultHolder> ValidatePerson(IPayrollApi api, PersonDto person);

        /// <summary>
        /// Indicates whether a given column name will be displayed in the grid 
        /// when people are imported
        /// </summary>
        /// <param name="columnName">
        /// The column name.
        /// </param>
        /// <returns>
        /// Returns true if the column should be displayed, otherwise false.
        /// </returns>
        bool ShowColumn(string columnName);

        /// <summary>
        /// Gets a list of employees as combined employee dto's for the current import type.
        /// </summary>
        /// <param name="api"></param>
        /// <param name="dateFrom">
        /// An optional date to get a subset of employees that have been
        /// changed in VallaZo on or since the date.
        /// </param>
        /// <returns>
        /// Returns a list of <see cref="CombinedEmployeeDto"/> objects
        /// with sufficient information to determine whether an import can be
        /// performed on the person.
        /// </returns>
        IResult<IList<CombinedEmployeeDto>> GetEmployees(IPayrollApi api, DateTime? dateFrom);

        /// <summary>
        /// Gets the import dialog text.
        /// </summary>
        /// <param name="numberOfEmployees">The number of employees.</param>
        /// <returns></returns>
        string GetImportDialogText(int numberOfEmployees);

        /// <summary>
        /// Gets the property generator for the person.
        /// </summary>
        /// <param name="payrollEmployee">The payroll employee.</param>
        /// <param name="cacheEmployee">The cache employee.</param>
        IEmployeePropertiesGenerator GetPropertyGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee);

        /// <summary>
        /// Generates the successful import document.
        /// </summary>
        /// <param name="importedEmployees">The imported employees.</param>
        /// <returns></returns>
        RadFlowDocument GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees);

        /// <summary>
        /// This overload writes into an editor the caller already holds, so the import summary can
        /// be added to an existing document instead of a new RadFlowDocument being created.
        /// </summary>
        void GenerateSuccessfulImportDocument(IList<CombinedEmployeeWrapper> importedEmployees, RadFlowDocumentEditor editor);

        /// <summary>
        /// Validates a person against the web api using server side validation.
        /// </summary>
        /// <param name="person">
        /// A person object that is to be validated.
        /// </param>
        IResult<string> ValidatePersonWithPayroll(IPayrollApi api, PersonDto person);
        
        /// <summary>
        /// Validates the payment frequencies prior to importing a list of employees
        /// </summary>
        /// <param name="employees">List of employees to be validated</param>
        /// <returns>Returns the Validation Result</returns>
        PaymentFrequencyValidationStatus ValidatePaymentFrequencies(IPayrollApi api, IList<PersonDto> employees);
    }
}

using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    /// <inheritdoc cref="IExportDocumentsAuthenticatedUIParameters"/>
    public class ExportDocumentsAuthenticatedUIParameters : ExportDocumentsUIParameters, IExportDocumentsAuthenticatedUIParameters
    {
        /// <inheritdoc />
        public string AuthenticationToken { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="ExportDocumentsAuthenticatedUIParameters"/> class.
        /// </summary>
        /// <param name="employeeReferences">An ReadOnlyList containing the employee references to use for export.</param>
        /// <param name="payrollUserId">The payroll user ID.</param>
        /// <param name="taxYearEnd">The tax year end.</param>
        /// <param name="processDate">The payroll date.</param>
        /// <param name="payrollVersion">The version of Payroll that is in use.</param>
        /// <param name="authenticationToken">The authentication token needed for submitting migration data through the export process</param>
        /// <param name="apiParameters">The parameters used to create an instance of the Payroll API.</param>
        public ExportDocumentsAuthenticatedUIParameters(IReadOnlyList<int> employeeReferences, string payrollUserId, int taxYearEnd, DateTime processDate, string payrollVersion, string authenticationToken, IApiParameters apiParameters) : 
            base(employeeReferences, payrollUserId, taxYearEnd, processDate, payrollVersion, apiParameters)
        {
            // The token is required at construction; a null token throws straight away, not later
            // during export.
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken), "Authentication token cannot be null.");
        }

        /// <inheritdoc />
        public override IUIParameters CreateCopy()
        {
            // The references are copied into a new list and the API parameters are copied as well,
            // so changing the copy does not change this instance's reference list.
            return new ExportDocumentsAuthenticatedUIParameters(new List<int>(EmployeeReferences), PayrollUserId,
                TaxYearEnd, ProcessDate, PayrollVersion, AuthenticationToken, ApiParameters.Copy());
        }
    }
}

/*
 * Immutable input to GetP60SummariesHandler: the employees to fetch and the StartOfTaxYear value
 * passed straight to the repository.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application
{
    #region

    using MediatR;
    using System.Collections.Generic;

    #endregion

    public class GetP60SummariesRequest : IRequest<GetP60SummariesResponse>
    {
        public GetP60SummariesRequest(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear)
        {
            EmployeeReferences = employeeReferences;
            StartOfTaxYear = startOfTaxYear;
        }

        /// <summary>
        /// Null or empty selects every employee's summary in the handler.
        /// </summary>
        public IReadOnlyCollection<int> EmployeeReferences { get; }

        public int StartOfTaxYear { get; }
    }
}

/*
 * Request for P60 summaries of the given employees for one tax year, given by StartOfTaxYear as a
 * plain int with no range check.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using MediatR;
    using System.Collections.Generic;

    public class GetP60SummariesRequest : IRequest<GetP60SummariesResponse>
    {
        public GetP60SummariesRequest(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear)
        {
            EmployeeReferences = employeeReferences;
            StartOfTaxYear = startOfTaxYear;
        }

        public IReadOnlyCollection<int> EmployeeReferences { get; }

        public int StartOfTaxYear { get; }
    }
}

using System;
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Lists the employee updates in the import cache beside the payroll records they would change;
    /// an override date keeps only updates made on or after it.
    /// </summary>
    public class GetUpdatedEmployeesRequest : IRequest<GetUpdatedEmployeesResponse>
    {
        public GetUpdatedEmployeesRequest(DateTime? overrideDate, IAccountInfo accountInfo)
        {
            OverrideDate = overrideDate;
            AccountInfo = accountInfo;
        }

        public DateTime? OverrideDate { get; }

        public IAccountInfo AccountInfo { get; }
    }
}

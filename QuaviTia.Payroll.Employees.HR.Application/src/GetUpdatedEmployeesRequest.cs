using System;
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Lists the employee updates in the HR import cache, each beside the payroll record it would
    /// change; an override date keeps only updates made on or after it.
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

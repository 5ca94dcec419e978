/*
 * A request that carries an optional override date and account info, both stored as given, and is
 * answered by GetLeaversResponse.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetLeaversRequest : IRequest<GetLeaversResponse>
    {
        public DateTime? OverrideDate { get; }
        public IAccountInfo AccountInfo { get; }

        public GetLeaversRequest(DateTime? overrideDate, IAccountInfo accountInfo)
        {
            OverrideDate = overrideDate;
            AccountInfo = accountInfo;
        }
    }
}

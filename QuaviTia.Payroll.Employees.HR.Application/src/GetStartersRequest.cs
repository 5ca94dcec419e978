/*
 * OverrideDate limits results to starters updated on or after that day; GetStartersHandler never
 * reads AccountInfo.
 */
using System;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetStartersRequest : IRequest<GetStartersResponse>
    {
        public DateTime? OverrideDate { get; set; }
        public IAccountInfo AccountInfo { get; set; }
    }

}

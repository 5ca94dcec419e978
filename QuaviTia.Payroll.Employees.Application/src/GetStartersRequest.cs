/*
 * Input for GetStartersHandler: an optional last-updated date filter, and account details for the
 * annual licence check.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System;
    using MediatR;
    using QuaviTia.Payroll.Common;

    public class GetStartersRequest : IRequest<GetStartersResponse>
    {
        public DateTime? OverrideDate { get; set; }

        public IAccountInfo AccountInfo { get; set; }
    }
}

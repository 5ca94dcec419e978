/*
 * Result holding the online reports employees in a property named Employee; it is null until
 * assigned.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using QuaviTia.Payroll.Application.Common;
    using Domain;
    using System.Collections.Generic;

    public class GetOnlineReportsEmployeesResponse : BaseResponse
    {
        public ICollection<OnlineReportsEmployee> Employee { get; set; }
    }
}

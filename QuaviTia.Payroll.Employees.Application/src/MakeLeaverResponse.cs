/*
 * Response carrying a Person and a StarterLeaverStatus, both publicly settable.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class MakeLeaverResponse : BaseResponse
    {
        public Person Leaver { get; set; }

        public StarterLeaverStatus Status { get; set; }
    }
}

/*
 * Asks for one employee update, named by EmployeeUpdateId, to be set to Status with a reject note;
 * UpdateEmployee takes it.
 */
using QuaviTia.Payroll.Domain.Core.Model.Types;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssEmployeeUpdateStatusRequest
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public Guid EmployeeUpdateId { get; set; }
        public States Status { get; set; }
        public string RejectNote { get; set; }
    }
}

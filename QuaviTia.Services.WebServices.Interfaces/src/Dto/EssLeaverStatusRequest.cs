/*
 * Asks for a leaver, named by its employment and leaver ids, to be set to Status with a reject
 * note; UpdateLeaver takes it.
 */
using QuaviTia.Payroll.Domain.Core.Model.Types;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssLeaverStatusRequest
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public Guid EmploymentID { get; set; }
        public Guid LeaverID { get; set; }
        public States Status { get; set; }
        public string RejectNote { get; set; }
    }
}

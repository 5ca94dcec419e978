/*
 * Asks for one starter, named by StarterID, to be set to Status with a reject note; UpdateStarter
 * takes it.
 */
using QuaviTia.Payroll.Domain.Core.Model.Types;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssStarterStatusRequestDto
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public Guid StarterID { get; set; }
        public States Status { get; set; }
        public string RejectNote { get; set; }
    }
}

/*
 * Requests a page of leavers for a company; unlike the starter request it has no watermark and
 * filters on EssLeaverDto.LeaverStatusEnum rather than EssStatusEnum.
 */
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System.Collections.Generic;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssGetLeaversRequest
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public int? MaxPageSize { get; set; }
        public string NextToken { get; set; }
        public string PreviousToken { get; set; }
        public IEnumerable<EssLeaverDto.LeaverStatusEnum> StatesToFilter { get; set; }
    }
}

/*
 * Requests a page of employee updates for a company: a nullable page-size cap, next and previous
 * page tokens, the states to filter on and a watermark date.
 */
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;
using System.Collections.Generic;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssGetEmployeeUpdatesRequest
    {
        public string CompanyId { get; set; }
        public string Token { get; set; }
        public int? MaxPageSize { get; set; }
        public string NextToken { get; set; }
        public string PreviousToken { get; set; }
        public IEnumerable<EssStatusEnum> StatesToFilter { get; set; }
        public DateTime? Watermark { get; set; }
    }
}

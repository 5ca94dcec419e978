/*
 * Adds the fetched claim submission list to the Succeeded flag and Messages inherited from
 * BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.JRS.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Application.Responses
{
    public class GetClaimSubmissionResponse : BaseResponse
    {
        public List<ClaimSubmission> ClaimSubmissions { get; set; }
    }
}

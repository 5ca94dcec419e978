/*
 * Response carrying a list of EmployeePayload items alongside the success flag and messages
 * inherited from BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetWageVerificationPayloadResponse : BaseResponse
    {
        public IList<EmployeePayload> Payloads { get; set; }
    }
}

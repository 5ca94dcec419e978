/*
 * MediatR request for per-employee payloads, selecting employees by integer reference within a
 * Start and End date range.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetWageVerificationPayloadRequest : IRequest<GetWageVerificationPayloadResponse>
    {
        public IList<int> EmployeeReferences { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}

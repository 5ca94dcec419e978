/*
 * Immutable MediatR request whose process date is set once through the constructor and whose
 * result type is InvokeUploadToolResponse.
 */
using MediatR;
using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class InvokeUploadToolRequest : IRequest<InvokeUploadToolResponse>
    {
        public DateTime ProcessDate { get; }

        public InvokeUploadToolRequest(DateTime processDate)
        {
            ProcessDate = processDate;
        }
    }
}

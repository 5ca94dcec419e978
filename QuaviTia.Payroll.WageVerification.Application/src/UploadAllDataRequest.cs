/*
 * Mutable MediatR request carrying the process date for UploadAllDataHandler.
 */
using MediatR;
using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UploadAllDataRequest : IRequest<UploadAllDataResponse>
    {
        public DateTime ProcessDate { get; set; }
    }
}

/*
 * Request naming the account info and serial number to check for annual access with the licencing
 * service.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetHasAnnualAccessRequest : IRequest<GetHasAnnualAccessResponse>
    {
        public GetHasAnnualAccessRequest() { }
        public string AccountInfo { get; set; }
        public string SerialNumber { get; set; }
    }
}

/*
 * Registration input: the pending organisation id and the company Uuid used as external id.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class RegisterOrganisationRequest : IRequest<RegisterOrganisationResponse>
    {
        public string PendingOrgId { get; set; }
        public string AccountNumber { get; set; }
        public string CompanyUuid { get; set; }
    }
}

/*
 * A request that carries an authentication token and the Person to upload, answered by
 * UploadLeaverToServiceResponse.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadLeaverToServiceRequest : IRequest<UploadLeaverToServiceResponse>
    {
        public string AuthenticationToken { get; }
        public Person Leaver { get; }

        public UploadLeaverToServiceRequest(string authenticationToken, Person leaver)
        {
            // A null token throws at construction.
            AuthenticationToken = authenticationToken ?? throw new System.ArgumentNullException(nameof(authenticationToken));
            // A null leaver is accepted here; the handler reports it as "No Employee found.".
            Leaver = leaver;
        }
    }
}

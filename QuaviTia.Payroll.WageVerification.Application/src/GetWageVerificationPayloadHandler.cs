using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Builds the payloads of the given employees for the pay periods paid within the range, as
    /// they would be sent to the service.
    /// </summary>
    public class GetWageVerificationPayloadHandler : IRequestHandler<GetWageVerificationPayloadRequest, GetWageVerificationPayloadResponse>
    {
        private readonly EmployeePayloadQuery _employeePayloadQuery;

        public GetWageVerificationPayloadHandler(EmployeePayloadQuery employeePayloadQuery)
        {
            _employeePayloadQuery = employeePayloadQuery;
        }

        public Task<GetWageVerificationPayloadResponse> Handle(GetWageVerificationPayloadRequest request, CancellationToken cancellationToken)
        {
            var response = new GetWageVerificationPayloadResponse();
            try
            {
                response.Payloads = _employeePayloadQuery.WithEmployeeReferencesAndPayRange(request.EmployeeReferences, request.Start, request.End);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}

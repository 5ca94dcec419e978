/*
 * Fetches a token from the auth query and passes it to the employee registration command, copying
 * that command's success flag and messages into the response. Any exception is caught and reported
 * as a failure with its message, so the caller sees a response rather than an exception.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Sends the opted-in employees to the service and registers each for wage verification,
    /// under the token of the company's organisation.
    /// </summary>
    public class UpdateWageVerificationEmployeesHandler : IRequestHandler<UpdateWageVerificationEmployeesRequest, UpdateWageVerificationEmployeesResponse>
    {
        private readonly GetAuthServiceTokenQuery _getAuthServiceTokenQuery;
        private readonly EmployeeWageVerificationRegisterCommand _employeeWageVerificationRegisterCommand;

        public UpdateWageVerificationEmployeesHandler(GetAuthServiceTokenQuery getAuthServiceTokenQuery,
            EmployeeWageVerificationRegisterCommand employeeWageVerificationRegisterCommand)
        {
            _getAuthServiceTokenQuery = getAuthServiceTokenQuery;
            _employeeWageVerificationRegisterCommand = employeeWageVerificationRegisterCommand;
        }

        /// <summary>
        /// Nothing in the request is read; the token comes from the query on every call.
        /// </summary>
        public async Task<UpdateWageVerificationEmployeesResponse> Handle(UpdateWageVerificationEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new UpdateWageVerificationEmployeesResponse();
            try
            {
                var result = await _employeeWageVerificationRegisterCommand.Execute(_getAuthServiceTokenQuery.Execute());
                response.Succeeded = result.Succeeded;
                // A null message list from the command adds nothing, and a response without a list
                // drops the messages.
                response.Messages?.AddRange(result.Messages ?? Enumerable.Empty<string>());
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}

using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validate Payment Frequencies handler
    /// </summary>
    public class ValidatePaymentFrequenciesHandler :
        IRequestHandler<ValidatePaymentFrequenciesRequest, ValidatePaymentFrequenciesResponse>
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="query">person list query used to validate payment frequencies</param>
        public ValidatePaymentFrequenciesHandler(GetPersonListQuery query)
        {
            _query = query;
        }

        /// <summary>
        /// Invokes validation for Payment Frequencies
        /// </summary>
        /// <param name="request">The request object.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async Task<ValidatePaymentFrequenciesResponse> Handle(
            ValidatePaymentFrequenciesRequest request, 
            CancellationToken cancellationToken)
        {
            var response = new ValidatePaymentFrequenciesResponse();

            try
            {
                // The query decides the status for the whole People list; this handler adds no
                // checks of its own.
                response.Data = _query.ValidatePaymentFrequencies(request.People);
                // Succeeded only reports that the query did not throw; the validation outcome
                // itself is in Data.
                response.Succeeded = true;
            }

            catch (Exception ex)
            {
                // On failure Data keeps its default value, so callers should read it only when
                // Succeeded is true.
                response.Succeeded = false;
                response.Messages.AddRange(ex.Messages());
            }

            return response;
        }

        // private fields
        private readonly GetPersonListQuery _query = null;
    }
}

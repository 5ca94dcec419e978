/*
 * Handles ValidatePersonRequest by running PersonEntityValidator over the supplied person and
 * storing the results as a list. The work is synchronous and handed back through Task.FromResult.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model.Validation;
using QuaviTia.Payroll.Validation;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validate Person handler
    /// </summary>
    public class ValidatePersonHandler : IRequestHandler<ValidatePersonRequest, ValidatePersonResponse>
    {
        public ValidatePersonHandler()
        {
        }

        public Task<ValidatePersonResponse> Handle(ValidatePersonRequest request, CancellationToken cancellationToken)
        {
            ValidatePersonResponse response = new ValidatePersonResponse();

            try
            {
                // A null person is not treated as an error, so ValidationResults stays null while
                // Succeeded is still true.
                if (request.PersonToValidate != null)
                {
                    // The ?. leaves ValidationResults null when the validator returns null,
                    // instead of failing on ToList.
                    response.ValidationResults = PersonEntityValidator.Validate(request.PersonToValidate)?.ToList();
                }

                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Only ex.Message is recorded here, and ?. skips it when Messages is null.
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}

/*
 * Handles an UpdatePersonRequest through MediatR with the same two validation steps as the async
 * variant, then calls the command's synchronous Execute. Validation errors and caught exceptions
 * are reported through Succeeded and Messages instead of propagating.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model.Validation;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Validation.Extensions;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Handles UpdatePerson requests and returns a success result
    /// </summary>
    public class UpdatePersonHandler : IRequestHandler<UpdatePersonRequest, UpdatePersonResponse>
    {
        readonly UpdatePersonCommand _command;

        public UpdatePersonHandler(UpdatePersonCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Although declared async, the method contains no await, so the whole update runs on the
        /// caller's thread and the returned task is already completed.
        /// </summary>
        public async Task<UpdatePersonResponse> Handle(UpdatePersonRequest request, CancellationToken cancellationToken)
        {
            var result = new UpdatePersonResponse();

            try
            {
                ValidationHelper.ValidateEntity(request.Person, true);

                var validationResult = request.Person.Validate();
                // Returning here before Execute ensures a person that fails Validate is never
                // written. Each error contributes one message.
                if (validationResult.Errors.Any())
            {
                    result.Succeeded = false;

                    foreach (var error in validationResult.Errors)
                    {
                        result.Messages.Add(error.ErrorMessage);
                    }

                    return result;
                }

                _command.Execute(request.Person);

                result.Succeeded = true;
            }

            catch (Exception ex)
            {
                result.Succeeded = false;
                // Any exception from validation or Execute ends up here, with all its Messages()
                // strings appended.
                result.Messages.AddRange(ex.Messages());
            }

            return result;
        }
    }
}

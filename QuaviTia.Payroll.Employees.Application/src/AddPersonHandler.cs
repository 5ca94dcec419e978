/*
 * Validates a person in the same two steps as the asynchronous handler, then runs the add-person
 * command synchronously. Failures come back in Succeeded and Messages, never as exceptions.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Validation;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using QuaviTia.Payroll.Validation.Extensions;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddPersonHandler : IRequestHandler<AddPersonRequest, AddPersonResponse>
    {
        private readonly AddPersonCommand _command;

        public AddPersonHandler(AddPersonCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Declared async but awaits nothing, so all the work, including Execute, finishes before
        /// the returned task is handed back.
        /// </summary>
        public async Task<AddPersonResponse> Handle(AddPersonRequest request, CancellationToken cancellationToken)
        {
            AddPersonResponse response = new AddPersonResponse();

            try
            {
                ValidationHelper.ValidateEntity(request.Person, true);

                // Each error message is copied into Messages, and the early return below stops the
                // command from running on invalid data.
                var result = request.Person.Validate();
                if (result.Errors.Any())
                {
                    response.Succeeded = false;
                    foreach (var validationFailure in result.Errors)
                    {
                        response.Messages.Add(validationFailure.ErrorMessage);
                    }

                    return response;
                }
                // If Execute throws, the catch resets Succeeded to false and records the messages.
                _command.Execute(request.Person);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.AddRange(ex.Messages());
            }
            return response;
        }
    }
}

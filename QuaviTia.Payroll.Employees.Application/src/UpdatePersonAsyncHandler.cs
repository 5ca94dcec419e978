/*
 * Handles an UpdatePersonAsyncRequest through MediatR. The person is checked twice, first by
 * ValidationHelper.ValidateEntity and then by its own Validate result. The injected
 * UpdatePersonCommand's ExecuteAsync is awaited only when neither check reports a problem.
 * Failures inside the try come back through the response's Succeeded flag and Messages rather than
 * as thrown exceptions.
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
    public class UpdatePersonAsyncHandler : IRequestHandler<UpdatePersonAsyncRequest, UpdatePersonAsyncResponse>
    {
        readonly UpdatePersonCommand _command;

        public UpdatePersonAsyncHandler(UpdatePersonCommand command)
        {
            _command = command;
        }

        public async Task<UpdatePersonAsyncResponse> Handle(UpdatePersonAsyncRequest request, CancellationToken cancellationToken)
        {
            var result = new UpdatePersonAsyncResponse();

            try
            {
                // If this throws, the catch below records the exception text and the command is
                // skipped.
                ValidationHelper.ValidateEntity(request.Person, true);

                var validationResult = request.Person.Validate();
                // Every error message is copied into Messages and the method returns early, so a
                // person with validation errors never reaches ExecuteAsync.
                if (validationResult.Errors.Any())
            {
                    result.Succeeded = false;

                    foreach (var error in validationResult.Errors)
                    {
                        result.Messages.Add(error.ErrorMessage);
                    }

                    return result;
                }

                await _command.ExecuteAsync(request.Person);

                result.Succeeded = true;
            }

            catch (Exception ex)
            {
                result.Succeeded = false;
                // AddRange appends each string from the Messages() extension, leaving Succeeded
                // false.
                result.Messages.AddRange(ex.Messages());
            }

            return result;
        }
    }
}

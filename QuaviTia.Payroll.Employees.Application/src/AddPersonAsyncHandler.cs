/*
 * Validates a person and, if it passes, hands it to the add-person command, awaiting the command's
 * asynchronous path. Outcomes are reported through Succeeded and Messages rather than by throwing.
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
    public class AddPersonAsyncHandler : IRequestHandler<AddPersonAsyncRequest, AddPersonAsyncResponse>
    {
        private readonly AddPersonCommand _command;
        
        public AddPersonAsyncHandler(AddPersonCommand command)
        {
            _command = command;
        }
        
        public async Task<AddPersonAsyncResponse> Handle(AddPersonAsyncRequest request, CancellationToken cancellationToken)
        {
            AddPersonAsyncResponse response = new AddPersonAsyncResponse();
            
            try
            {
                // Runs before Validate(); anything it throws lands in the catch below, so the
                // command is not reached.
                ValidationHelper.ValidateEntity(request.Person, true);
                
                var result = request.Person.Validate();
                // Every validation failure becomes one message, so a person with three broken
                // rules yields three strings and Succeeded false.
                if (result.Errors.Any())
                {
                    response.Succeeded = false;
                    foreach (var validationFailure in result.Errors)
                    {
                        response.Messages.Add(validationFailure.ErrorMessage);
                    }
                    // Returning here keeps an invalid person from reaching the command.
                    return response;
                }
                
                // Succeeded becomes true only after this await completes without throwing.
                await _command.ExecuteAsync(request.Person);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Appends every string from the exception's Messages() extension, not just the
                // top-level Message.
                response.Messages.AddRange(ex.Messages());
            }
            return response;
        }
    }
}

/*
 * Validates a person and, only if validation passes, writes it to the payroll database through the
 * given add command, reporting the outcome as an AddPersonAsyncResponse. It is the add step that
 * the starter import handler runs before watermarking and removing the starter from the import
 * cache.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.Validation;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using QuaviTia.Payroll.Validation.Extensions;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ImportStarterHelper
    {
        internal static async Task<AddPersonAsyncResponse> AddPersonToPayrollDatabase(AddPersonCommand command, Person person)
        {
            AddPersonAsyncResponse response = new AddPersonAsyncResponse();
            try
            {
                ValidationHelper.ValidateEntity<Person>(person, true);
                ValidationResult result = person.Validate();
                // Any failure blocks the add whatever its severity, and every error message is
                // returned.
                if (result.Errors.Any())
                {
                    response.Succeeded = false;
                    foreach(var error in result.Errors)
                    {
                        response.Messages.Add(error.ErrorMessage);
                    }
                    return response;
                }
                await command.ExecuteAsync(person);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Exceptions from either validation step or from the command are caught here.
                response.Messages.AddRange(ex.Messages());
            }
            return response;
        }
    }
}

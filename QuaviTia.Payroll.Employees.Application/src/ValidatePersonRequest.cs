using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validate Person request
    /// </summary>
    public class ValidatePersonRequest : IRequest<ValidatePersonResponse>
    {
        /// <summary>
        /// Person to be validated.
        /// </summary>
        public Person PersonToValidate { get; set; }
    }
}

using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Person Update Request object
    /// </summary>
    public class UpdatePersonRequest : IRequest<UpdatePersonResponse>
    {
        /// <summary>
        /// Person to update
        /// </summary>
        public Person Person { get; set; }
    }
}

using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Person Update Request object
    /// </summary>
    public class UpdatePersonAsyncRequest : IRequest<UpdatePersonAsyncResponse>
    {
        /// <summary>
        /// Person to update
        /// </summary>
        public Person Person { get; set; }
    }
}

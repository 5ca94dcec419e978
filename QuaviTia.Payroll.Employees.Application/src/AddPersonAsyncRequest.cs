using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Add Person request
    /// </summary>
    public class AddPersonAsyncRequest : IRequest<AddPersonAsyncResponse>
    {
        /// <summary>
        /// Person to add.
        /// </summary>
        public Person Person { get; set; }
    }
}

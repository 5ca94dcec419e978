using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validate Payment Frequencies request
    /// </summary>
    public class ValidatePaymentFrequenciesRequest : IRequest<ValidatePaymentFrequenciesResponse>
    {
        /// <summary>
        /// List of employees
        /// </summary>
        public IList<Domain.Core.Model.Person> People { get; set; }
    }
}

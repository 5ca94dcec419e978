using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Sends the payroll records of employees to their employments on the self-service.
    /// </summary>
    public class UpdateEmployeesInServiceRequest : IRequest<UpdateEmployeesInServiceResponse>
    {
        /// <summary>
        /// A null token throws at once; a null employees list is allowed and the handler treats it
        /// as nothing to send.
        /// </summary>
        public UpdateEmployeesInServiceRequest(string authenticationToken, IList<Person> employees)
        {
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken));
            Employees = employees;
        }

        public string AuthenticationToken { get; }
        public IList<Person> Employees { get; }
    }
}

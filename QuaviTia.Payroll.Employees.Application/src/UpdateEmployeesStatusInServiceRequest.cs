using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Holds the employee update statuses to send to the self-service; the token is mandatory, but
    /// the status list may be null.
    /// </summary>
    public class UpdateEmployeesStatusInServiceRequest : IRequest<UpdateEmployeesStatusInServiceResponse>
    {
        public UpdateEmployeesStatusInServiceRequest(string authenticationToken, IList<StarterLeaverStatus> statuses)
        {
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken));
            Statuses = statuses;
        }

        public string AuthenticationToken { get; }
        public IList<StarterLeaverStatus> Statuses { get; }
    }
}

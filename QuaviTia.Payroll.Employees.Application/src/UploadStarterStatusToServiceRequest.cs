/*
 * Carries the authentication token and the list of starter status updates for the status upload
 * handler; a null token throws ArgumentNullException at construction.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadStarterStatusToServiceRequest : IRequest<UploadStarterStatusToServiceResponse>
    {
        public UploadStarterStatusToServiceRequest(string authenticationToken, IList<StarterLeaverStatus> starters)
        {
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken));
            // Starters may be null; the handler then returns without calling the service.
            Starters = starters;
        }
        public string AuthenticationToken { get; }
        public IList<StarterLeaverStatus> Starters { get; }
    }
}

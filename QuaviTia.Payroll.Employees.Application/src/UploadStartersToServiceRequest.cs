/*
 * Carries the authentication token and the people to upload for the starters upload handler; a
 * null token throws ArgumentNullException with an explanatory message when the request is built.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Represents a request to upload employees to ess services.
    /// </summary>
    public class UploadStartersToServiceRequest : IRequest<UploadStartersToServiceResponse>
    {
        public UploadStartersToServiceRequest(string authenticationToken, IList<Person> starters)
        {
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken), "Authentication token cannot be null.");
            // Starters is not checked here; the handler reports null or empty lists as failures.
            Starters = starters;
        }

        public string AuthenticationToken { get; }
        public IList<Person> Starters { get; }
    }
}

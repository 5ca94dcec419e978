/*
 * A request that carries an authentication token and a list of StarterLeaverStatus items, answered
 * by UploadLeaverStatusToServiceResponse.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadLeaverStatusToServiceRequest : IRequest<UploadLeaverStatusToServiceResponse>
    {
        public string AuthenticationToken { get; }

        public IList<StarterLeaverStatus> LeaverStatus { get; }

        public UploadLeaverStatusToServiceRequest(string authenticationToken, IList<StarterLeaverStatus> leaverStatus)
        {
            // A null token throws ArgumentNullException; an empty string passes.
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken));
            // The list is not checked and may be null.
            LeaverStatus = leaverStatus;
        }
    }
}

using MediatR;
using System;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Get the employee updates to create/update in the payroll database
    /// </summary>
    public class GetApplicableEmployeeUpdatesRequest : IRequest<GetApplicableEmployeeUpdatesResponse>
    {
        /// <summary>
        /// get the ERM and PDS combined employee updates to create/update in the payroll database
        /// </summary>
        /// <param name="token">the authorisation token used to call the services. Required.</param>
        /// <param name="watermark">if provided, updates are filtered by this value.</param>
        public GetApplicableEmployeeUpdatesRequest(string token, DateTime? watermark)
        {
            // Whitespace-only tokens are rejected too, though the exception type is
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new ArgumentNullException(nameof(token));
            }

            Token = token;
            // A null watermark is passed straight through to every service call.
            Watermark = watermark;
        }

        /// <summary>
        /// get the effects of changes to employee data since this value
        /// </summary>
        /// <value>
        /// The watermark will filter out all updates before this date.
        /// </value>
        public DateTime? Watermark { get; }

        /// <summary>
        /// the token used to authorise the service calls
        /// </summary>
        /// <value>
        /// The authorisation token.
        /// </value>
        public string Token { get; }
    }
}

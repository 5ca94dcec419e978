/*
 * Answers a MediatR request with whether the current session user holds the right to run online
 * wage verification.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Domain.Logic.UseCases.AccessRights.Queries;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetHasAccessRightsHandler : IRequestHandler<GetHasAccessRightsRequest, GetHasAccessRightsResponse>
    {
        private readonly GetAccessRightsQuery _getAccessRightsQuery;
        private readonly ISessionSettings _settings;

        public GetHasAccessRightsHandler(GetAccessRightsQuery getAccessRightsQuery, ISessionSettings settings)
        {
            _getAccessRightsQuery = getAccessRightsQuery;
            _settings = settings;
        }

        public Task<GetHasAccessRightsResponse> Handle(GetHasAccessRightsRequest request, CancellationToken cancellationToken)
        {
            var response = new GetHasAccessRightsResponse();
            try
            {
                // Succeeded carries the answer itself: it is true when the access-rights query
                // returns at least one row for this user and right.
                response.Succeeded = _getAccessRightsQuery.WithUserReference(_settings.CurrentUser.Reference)
                        .WithAccessRight(AccessRightType.RUN_PAY_ONLINE_WAGE_VERIFICATION).Execute().Count > 0;
            }
            catch (System.Exception ex)
            {
                // A failed lookup also reports false, so callers see it the same way as a user
                // without the right; the message is kept only if Messages exists.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}

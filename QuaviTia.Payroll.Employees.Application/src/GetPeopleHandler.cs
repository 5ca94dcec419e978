/*
 * Returns the people whose pay frequencies the current user may access. PayrollPersonHelper builds
 * the allowed frequencies from the user's flags and the annual licence, and the person query is
 * filtered to them. Errors are caught and reported through Succeeded and Messages.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetPeopleHandler : IRequestHandler<GetPeopleRequest, GetPeopleResponse>
    {
        private readonly IAccountInfo _accountInfo;
        private readonly GetPersonListQuery _query;
        private readonly ILicencingService _licencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetPeopleHandler(ISessionSettings sessionSettings,
            GetPersonListQuery query,
            ILicencingService licensingService)
        {
            // Account info is captured at construction time, not read again per request.
            _accountInfo = sessionSettings.AccountInfo;
            _query = query;
            _licencingService = licensingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetPeopleResponse> Handle(GetPeopleRequest request, CancellationToken cancellationToken)
        {
            var response = new GetPeopleResponse();
            try
            {
                var payFrequencies = PayrollPersonHelper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _licencingService, _accountInfo);
                // An empty frequency list skips the query, leaving People at its default while
                // Succeeded is still true.
                if (payFrequencies.Any())
                {
                    // Example: a user with only weekly access gets just the people the query
                    // returns for Weekly.
                    response.People = _query.WithPayFrequencies(payFrequencies).Execute();
                    
                }
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Appends every string from the exception's Messages() extension.
                response.Messages.AddRange(ex.Messages());
            }
            
            return response;
        }
    }
}

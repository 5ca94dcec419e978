/*
 * Lists the import-cache starters that the current user may see, for a MediatR request. It builds
 * the same filter as the count handler (starter id, the user's permitted pay frequencies and
 * Unknown), runs the query and copies the result into Data. An exception sets Succeeded to false
 * and adds its message, leaving Data as the empty list the response creates.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetImportCacheStartersHandler : IRequestHandler<GetImportCacheStartersRequest, GetImportCacheStartersResponse>
    {
        private readonly GetEmployeesListQuery _query;
        private readonly IAccountInfo _accountInfo;
        private readonly ILicencingService _iLicencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetImportCacheStartersHandler(GetEmployeesListQuery query, ISessionSettings sessionSettings, ILicencingService licencingService)
        {
            _query = query;
            _accountInfo = sessionSettings.AccountInfo;
            _iLicencingService = licencingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetImportCacheStartersResponse> Handle(GetImportCacheStartersRequest request, CancellationToken cancellationToken)
        {
            GetImportCacheStartersResponse response = new GetImportCacheStartersResponse();
            try
            {
                // For example, a user permitted two frequencies ends up filtering on three once
                // Unknown is added below; the list returned by the helper is modified in place.
                var frequencies = Helper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _accountInfo, _iLicencingService);
                // Unknown is always included on top of the user's own frequencies, as in the other
                // import-cache queries, matching the count handler so the list length equals the count.
                frequencies.Add(Helper.GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));
                response.Data = _query.WithStarterId().WithPayFrequencies(frequencies).Execute().ToList();
                response.Succeeded = true;
            }
            catch (System.Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }
            return response;
        }
    }
}

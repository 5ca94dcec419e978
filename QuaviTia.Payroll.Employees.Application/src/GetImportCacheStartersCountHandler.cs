/*
 * Counts the import-cache starters that the current user may see, for a MediatR request. The
 * handler narrows the injected employees-list query to entries with a starter id and to the user's
 * permitted pay frequencies plus Unknown, then returns only the count in Data. Any exception is
 * turned into Succeeded = false with the exception's message, so callers read the outcome from the
 * response rather than from a throw.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetImportCacheStartersCountHandler : IRequestHandler<GetImportCacheStartersCountRequest, GetImportCacheStartersCountResponse>
    {
        private readonly GetEmployeesListQuery _query;
        private readonly IAccountInfo _accountInfo;
        private readonly ILicencingService _iLicencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetImportCacheStartersCountHandler(GetEmployeesListQuery query, ISessionSettings sessionSettings, ILicencingService licencingService)
        {
            _query = query;
            // Account info is captured once at construction, while CurrentUser is read from the
            // session on each Handle call.
            _accountInfo = sessionSettings.AccountInfo;
            _iLicencingService = licencingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetImportCacheStartersCountResponse> Handle(GetImportCacheStartersCountRequest request, CancellationToken cancellationToken)
        {
            GetImportCacheStartersCountResponse response = new GetImportCacheStartersCountResponse();
            try
            {
                var frequencies = Helper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _accountInfo, _iLicencingService);
                // Unknown is always added after the user's permitted frequencies, so starters of
                // unknown frequency are counted, as in the other import-cache queries.
                frequencies.Add(Helper.GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));
                var countQuery = _query.WithStarterId().WithPayFrequencies(frequencies);
                // On a throw, Data keeps its default of 0, so callers must check Succeeded before
                // trusting the count.
                response.Data = countQuery.Count();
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

/*
 * Counts import-cache leavers the current user may see. It builds the pay frequency descriptions
 * the user has access to and adds Unknown. It then narrows the injected query with WithLeaverId
 * and WithPayFrequencies before calling Count. Any exception is caught and returned as a message
 * with Succeeded false.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetImportCacheLeaversCountHandler : IRequestHandler<GetImportCacheLeaversCountRequest, GetImportCacheLeaversCountResponse>
    {
        private readonly GetEmployeesListQuery _query;
        private readonly IAccountInfo _accountInfo;
        private readonly ILicencingService _iLicencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetImportCacheLeaversCountHandler(GetEmployeesListQuery query, ISessionSettings sessionSettings, ILicencingService licencingService)
        {
            _query = query;
            _accountInfo = sessionSettings.AccountInfo;
            _iLicencingService = licencingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetImportCacheLeaversCountResponse> Handle(GetImportCacheLeaversCountRequest request, CancellationToken cancellationToken)
        {
            var response = new GetImportCacheLeaversCountResponse();
            try
            {
                var frequencies = Helper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _accountInfo, _iLicencingService);
                // Unknown is always included, whatever access flags the user has.
                frequencies.Add(Helper.GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));

                // This uses the same filter chain as the leavers list handler, ending in Count
                // instead of Execute.
                response.Data = _query.WithLeaverId().WithPayFrequencies(frequencies).Count();
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            return response;
        }
    }
}

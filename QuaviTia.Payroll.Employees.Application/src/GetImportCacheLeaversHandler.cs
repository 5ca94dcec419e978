/*
 * Returns the import-cache leavers the current user may see. It builds the pay frequency
 * descriptions from the user's access flags and annual licence, and adds Unknown. The injected
 * query is then narrowed to leavers with those frequencies and materialised into Data. Any
 * exception is caught, so the caller gets Succeeded false and the message instead of a throw.
 */
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Services.Licencing.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetImportCacheLeaversHandler : IRequestHandler<GetImportCacheLeaversRequest, GetImportCacheLeaversResponse>
    {
        private readonly GetEmployeesListQuery _query;
        private readonly IAccountInfo _accountInfo;
        private readonly ILicencingService _iLicencingService;
        private readonly ISessionSettings _sessionSettings;

        public GetImportCacheLeaversHandler(GetEmployeesListQuery query, ISessionSettings sessionSettings, ILicencingService licencingService)
        {
            _query = query;
            _accountInfo = sessionSettings.AccountInfo;
            _iLicencingService = licencingService;
            _sessionSettings = sessionSettings;
        }

        public async Task<GetImportCacheLeaversResponse> Handle(GetImportCacheLeaversRequest request, CancellationToken cancellationToken)
        {
            var response = new GetImportCacheLeaversResponse();
            try
            {
                var frequencies = Helper.GetPayFrequenciesForCurrentUser(_sessionSettings.CurrentUser, _accountInfo, _iLicencingService);
                // Unknown is added even when the user has no access flags, so the list passed on
                // is never empty.
                frequencies.Add(Helper.GetDescriptionFromEnumValue(EmployeePaymentPeriod.Unknown));
                // ToList materialises the query result here, so the response holds a finished list
                // rather than a lazy sequence.
                response.Data = _query.WithLeaverId().WithPayFrequencies(frequencies).Execute().ToList();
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

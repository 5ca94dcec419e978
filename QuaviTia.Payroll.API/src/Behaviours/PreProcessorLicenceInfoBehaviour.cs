using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using QuaviTia.Payroll.API.Session;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.API.Behaviours
{
    /// <summary>
    /// Before a request, asks the licence service for the account's customer type while the
    /// session has no licence information. A failed lookup fails the request and is tried again
    /// with the next one.
    /// </summary>
    public class PreProcessorLicenceInfoBehaviour<TRequest> : IRequestPreProcessor<TRequest>
    {
        private readonly ISessionSettings _sessionSettings;
        private readonly ILicencingService _licenceService;

        public PreProcessorLicenceInfoBehaviour(ISessionSettings sessionSettings, ILicencingService licenceService)
        {
            _sessionSettings = sessionSettings;
            _licenceService = licenceService;
        }

        public Task Process(TRequest request, CancellationToken cancellationToken)
        {
            if (_sessionSettings.LicenceInfo == null)
            {
                _sessionSettings.LicenceInfo = new LicenceInfo
                {
                    CustomerType = _licenceService.GetCustomerType(_sessionSettings.AccountInfo?.AccountNumber,
                        _sessionSettings.AccountInfo?.SerialNumber)
                };
            }

            return Task.CompletedTask;
        }
    }
}

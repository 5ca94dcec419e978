/*
 * Runs before each MediatR request and fills the shared session settings with licence information.
 * It asks the licencing service for the customer type of the session's account and serial number.
 * Once LicenceInfo is set, later requests skip the lookup, so the service is called only once per
 * session settings instance.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using QuaviTia.Payroll.API.Session;
using QuaviTia.Payroll.Management.API.Interfaces;
using QuaviTia.Services.Licencing.Interfaces;

#endregion

namespace QuaviTia.Payroll.Management.API.Behaviours;

/// <summary>
///     Pre Processor for loading the LicenceInfo.
/// </summary>
[ExcludeFromCodeCoverage]
public class PreProcessorLicenceInfoManagementBehaviour<TRequest> : IRequestPreProcessor<TRequest>
{
    private readonly ILicencingService _licenceService;

    private readonly IManagementSessionSettings _sessionSettings;

    public PreProcessorLicenceInfoManagementBehaviour(IManagementSessionSettings sessionSettings,
        ILicencingService licenceService)
    {
        _sessionSettings = sessionSettings;
        _licenceService = licenceService;
    }

    public Task Process(TRequest request, CancellationToken cancellationToken)
    {
        //Check if the LicenceInfo has been set before.
        if (_sessionSettings.LicenceInfo == null)
            try
            {
                var custType = _licenceService.GetCustomerType(_sessionSettings?.AccountInfo?.AccountNumber,
                    _sessionSettings?.AccountInfo?.SerialNumber);

                _sessionSettings.LicenceInfo = new LicenceInfo
                {
                    CustomerType = custType
                };
            }
            catch (Exception ex)
            {
                // Failures are written to the console and rethrown, which leaves LicenceInfo null
                // so the next request tries the lookup again.
                Console.WriteLine(ex);
                throw;
            }

        return Task.CompletedTask;
    }
}

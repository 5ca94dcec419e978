/*
 * Exposes the tiered-pensions service as four operation groups (company, settings, employee and
 * pension). It also takes on the SDK's service interfaces and IDisposable.
 */
using System;
using System.ComponentModel;
using GARRADEX.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace GARRADEX.AppServices.Interfaces
{
    // App Service descriptor
    [Description("TieredPensions")]
    public interface IAppServiceGARRADEX : IAppService, IServiceEvents, IPessimisticLock, IDTOValidation, IProfiling, IConfiguration, IDisposable
    {
        ICompanyOperations CompanyOperations { get; }

        ISettingsOperations SettingsOperations { get; }

        IEmployeeOperations EmployeeOperations { get; }

        IPensionOperations PensionOperations { get; }
    }
}

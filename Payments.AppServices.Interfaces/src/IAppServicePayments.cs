#region

using System;
using System.ComponentModel;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// One entry point that gathers every group of payment operations behind a single disposable
    /// service.
    /// </summary>
    [Description("Payments")]
    public interface IAppServicePayments : IAppService, IServiceEvents, IPessimisticLock, IDTOValidation, IProfiling,
        IConfiguration, IDisposable
    {
        // Settings Operations gives access to the plugin-in settings
        ISettingsOperations SettingsOperations { get; }

        // Datasets available when API Client Application is authorised
        IDatasetOperations DatasetOperations { get; }

        // Payee operations
        IPayeeOperations PayeeOperations { get; }

        // Payment operations
        IPaymentOperations PaymentOperations { get; }

        // Employee operations
        IEmployeeOperations EmployeeOperations { get; }

        // Refresh operations
        IRefreshOperations RefreshOperations { get; }
    }
}

/*
 * Combines every operation group of the pension providers app service into one interface. It
 * inherits each group's methods and also exposes each group as a property, so callers can call a
 * method directly or go through its group. It also carries the SDK's service, event, locking,
 * validation, profiling, configuration and disposal contracts.
 */
using System;
using System.ComponentModel;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// The application service interface for the PensionProviders app service.
  /// </summary>
  [Description("PensionProviders")]
  public interface IAppServiceProviders :
    IAppService,
    IServiceEvents,
    IPessimisticLock,
    IDTOValidation,
    IProfiling,
    IConfiguration,
    IDisposable,
    IDriveOperations,
    IProviderOperations,
    IExportOperations,
    IImportOperations,
    IMessagingOperations,
    ISettingsOperations,
    IPayrollOperations,
    IPersistenceStoreOperations,
    IDebugOperations {
      
    /// <summary>
    /// Provides access to the drive operations.
    /// </summary>
    IDriveOperations DriveOperations { get; }

    IProviderOperations ProviderOperations { get; }

    IExportOperations ExportOperations { get; }

    IImportOperations ImportOperations { get; }

    /// <summary>
    /// This property is named MessageOperations, not MessagingOperations.
    /// </summary>
    IMessagingOperations MessageOperations { get; }

    ISettingsOperations SettingsOperations { get; }

    IPayrollOperations PayrollOperations { get; }

    IPersistenceStoreOperations PersistenceOperations { get; }

    IDebugOperations DebugOperations { get; }
  }
}

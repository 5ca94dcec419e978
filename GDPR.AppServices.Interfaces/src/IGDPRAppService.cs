/*
 * Defines the GDPR app service contract, which joins the SDK service interfaces with IDisposable
 * and exposes the employee operations through one property.
 */
using System;
using System.ComponentModel;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces
{
    /// <summary>
    /// The Description attribute gives the name GDPRAppService, and callers should dispose the
    /// service when done.
    /// </summary>
    [Description("GDPRAppService")]
    public interface IGDPRAppService : 
        IAppService,
        IServiceEvents,
        IPessimisticLock,
        IDTOValidation,
        IProfiling,
        IConfiguration,
        IDisposable
    {
        /// <summary>
        /// Employee operations
        /// </summary>
        IEmployeeOperations EmployeeOperations { get; }
    }
}

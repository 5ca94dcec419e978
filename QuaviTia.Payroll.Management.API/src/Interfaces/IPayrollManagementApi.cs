#region

using QuaviTia.Payroll.Management.API.Interfaces.Controllers;

#endregion

namespace QuaviTia.Payroll.Management.API.Interfaces;

/// <summary>
///     Interface containing required methods for the Payroll Management Api
/// </summary>
public interface IPayrollManagementApi : System.IDisposable
{
    /// <summary>
    /// Resolved from the container on each call. Controllers are transient, so each call returns a
    /// new instance.
    /// </summary>
    T GetController<T>() where T : IManagementBaseController;
}

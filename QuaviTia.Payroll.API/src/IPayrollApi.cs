using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.API
{
    /// <summary>
    /// The payroll API of one company database and payroll user; disposing it releases the
    /// services it made.
    /// </summary>
    public interface IPayrollApi : IDisposable
    {
        /// <summary>
        /// A controller of the API module that declares <typeparamref name="T"/>; the module is
        /// loaded on first use.
        /// </summary>
        T GetController<T>() where T : IBaseController;
    }
}

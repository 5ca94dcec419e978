using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// Used to Pass UIParameters around in the system.  As such it will lock the Mode and Filename
    /// </summary>
    public interface IUIParameters
    {
        /// <summary>
        /// Used to clone a part of the UI Parameters.
        /// </summary>
        /// <returns>IUIParameters.</returns>
        IUIParameters CreateCopy();

        /// <summary>
        /// Gets the API parameters.
        /// </summary>
        /// <value>The API parameters.</value>
        IApiParameters ApiParameters { get; }
    }
}

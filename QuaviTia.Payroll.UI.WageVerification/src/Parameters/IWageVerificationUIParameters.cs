using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.WageVerification.Parameters
{
    /// <summary>
    /// Parameters the wage verification views read, beyond the shared UI parameters.
    /// </summary>
    public interface IWageVerificationUIParameters : IUIParameters
    {
        /// <summary>
        /// Gets the Wage Verification Customer Type.
        /// </summary>
        int CustomerType { get; }

        /// <summary>
        /// Gets whether reminders should be allowed.
        /// </summary>
        bool SupportConsentReminders { get; }
    }
}

/*
 * Holds the wage verification settings handed to the registration view model: customer type, the
 * reminder flag and the API host parameters, all fixed at construction. The constructor rejects
 * null API parameters with ArgumentNullException. CreateCopy returns a new instance with the same
 * values and the result of ApiParameters.Copy().
 */
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using System;

namespace QuaviTia.Payroll.UI.WageVerification.Parameters
{
    public class WageVerificationUIParameters : IWageVerificationUIParameters
    {
        /// <inheritdoc />
        public int CustomerType { get; }

        /// <inheritdoc />
        public bool SupportConsentReminders { get; }

        /// <summary>
        /// Gets the parameters for the API host.
        /// </summary>
        public IApiParameters ApiParameters { get; }

        public WageVerificationUIParameters(int customerType, bool supportConsentReminders, IApiParameters apiParameters)
        {
            CustomerType = customerType;
            SupportConsentReminders = supportConsentReminders;

            ApiParameters = apiParameters ?? throw new ArgumentNullException(nameof(apiParameters), "API parameters cannot be null.");
        }

        public IUIParameters CreateCopy()
        {
            return new WageVerificationUIParameters(CustomerType, SupportConsentReminders, ApiParameters.Copy());
        }
    }
}

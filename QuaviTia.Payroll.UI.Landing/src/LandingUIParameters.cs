/*
 * Holds the settings passed to the landing UI: a normalised payroll user id, a cache-preservation
 * flag and API parameters. CreateCopy builds a new instance around a copy of the API parameters.
 */
using System;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Landing
{
    public class LandingUIParameters : ILandingUIParameters
    {
        public bool PreserveCache { get; }

        public string PayrollUserId { get; }

        public IApiParameters ApiParameters { get; }

        public LandingUIParameters(string payrollUserId, bool preserveCache, IApiParameters apiParameters)
        {
            // Only leading and trailing braces are removed before lowercasing: "{AB12}" becomes
            // "ab12". A null id stays null.
            this.PayrollUserId = payrollUserId?.Trim('{', '}').ToLower();
            this.PreserveCache = preserveCache;
            this.ApiParameters = apiParameters ?? throw new ArgumentNullException(nameof(apiParameters), "API parameters cannot be null.");
        }

        public virtual IUIParameters CreateCopy()
        {
            // Feeding the already-normalised id back through the constructor leaves it unchanged.
            return new LandingUIParameters(this.PayrollUserId, this.PreserveCache, this.ApiParameters.Copy());
        }
    }
}

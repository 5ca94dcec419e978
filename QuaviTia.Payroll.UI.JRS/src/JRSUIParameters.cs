using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using System;

namespace QuaviTia.Payroll.UI.JRS
{
    public interface IJRSUIParameters : IUIParameters
    {
    }

    /// <summary>
    /// Defines the parameters required to use resources in UI modules
    /// </summary>
    public class JRSUIParameters : IJRSUIParameters
    {
        /// <summary>
        /// The API parameters
        /// </summary>
        public IApiParameters ApiParameters { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JRSUIParameters" /> class.
        /// </summary>
        /// <param name="apiParameters">The api parameters.</param>
        /// <exception cref="System.ArgumentNullException">apiParameters;API parameters cannot be null.</exception>
        public JRSUIParameters(IApiParameters apiParameters)
        {
            // The null check sits in the constructor, so every instance, including copies, holds
            // API parameters.
            this.ApiParameters = apiParameters ?? throw new ArgumentNullException("apiParameters", "API parameters cannot be null.");
        }

        /// <summary>
        /// Creates an object that is a copy of this instance.
        /// </summary>
        /// <returns>A copy of the current instance.</returns>
        public IUIParameters CreateCopy()
        {
            // The copy wraps a copy of the API parameters rather than sharing this instance's
            // object.
            return new JRSUIParameters(this.ApiParameters.Copy());
        }
    }
}

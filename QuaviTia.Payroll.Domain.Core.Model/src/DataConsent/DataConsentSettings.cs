namespace QuaviTia.Payroll.Domain.Core.Model.DataConsent
{
    /// <summary>
    /// Data Consent Settings Entity.
    /// </summary>
    public class DataConsentSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataConsentSettings"/> class.
        /// </summary>
        /// <param name="agreed">if set to <c>true</c> [agreed].</param>
        /// <param name="necessary">if set to <c>true</c> [necessary].</param>
        /// <param name="personalised">if set to <c>true</c> [personalised].</param>
        /// <param name="analytics">if set to <c>true</c> [analytics].</param>
        public DataConsentSettings(bool agreed, bool necessary, bool personalised, bool analytics)
        {
            // All four flags are set only here, because the properties are get-only. The settings
            // cannot change after construction, so a change in consent needs a new instance.
            Agreed = agreed;
            Necessary = necessary;
            Personalised = personalised;
            Analytics = analytics;
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="DataConsentSettings"/> is agreed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if agreed; otherwise, <c>false</c>.
        /// </value>
        public bool Agreed { get; }
        /// <summary>
        /// Gets a value indicating whether this <see cref="DataConsentSettings"/> is necessary.
        /// </summary>
        /// <value>
        ///   <c>true</c> if necessary; otherwise, <c>false</c>.
        /// </value>
        public bool Necessary { get; }
        /// <summary>
        /// Gets a value indicating whether this <see cref="DataConsentSettings"/> is personalised.
        /// </summary>
        /// <value>
        ///   <c>true</c> if personalised; otherwise, <c>false</c>.
        /// </value>
        public bool Personalised { get; }
        /// <summary>
        /// Gets a value indicating whether this <see cref="DataConsentSettings"/> is analytics.
        /// </summary>
        /// <value>
        ///   <c>true</c> if analytics; otherwise, <c>false</c>.
        /// </value>
        public bool Analytics { get; }
    }
}

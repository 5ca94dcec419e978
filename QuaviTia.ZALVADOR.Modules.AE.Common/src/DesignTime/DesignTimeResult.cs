using SDK.API.Interfaces;


namespace AECommon.DesignTime
{
    /// <summary>
    /// Provides a design-time concrete instance of <see cref="IResult"/>.
    /// </summary>
    public class DesignTimeResult : IResult
    {
        /// <summary>
        /// Stores the singleton instance of the design-time result.
        /// </summary>
        public static readonly DesignTimeResult Instance;

        /// <summary>
        /// Initialises the <see cref="DesignTimeResult"/> class.
        /// </summary>
        static DesignTimeResult()
        {
            // Instance is shared by every caller of DesignTimeResult.Instance, so a validation
            // result added through one caller shows up for all of them.
            Instance = new DesignTimeResult();
        }

        #region IResult Implementation
        /// <summary>
        /// Gets or sets the collection of validation data for this <see cref="IResult"/>.
        /// </summary>
        /// <value>The validation collection.</value>
        public IValidationCollection Validation
        {
            get { return this._validation; }
            set { this._validation = value; }
        }
        #endregion

        /// <summary>
        /// The collection of validation data.
        /// </summary>
        public IValidationCollection _validation = new StubValidationCollection();
    }
}

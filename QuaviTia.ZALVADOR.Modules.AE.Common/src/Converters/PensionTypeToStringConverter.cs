using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme.Converters;

namespace AECommon.Converters
{
    /// <summary>
    /// Represents a converter that converts the value of a <see cref="PensionTypes" /> member into its textual description.
    /// </summary>
    public class PensionTypeToStringConverter : EnumToDescriptionConverter<PensionTypes>
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PensionTypeToStringConverter" /> class.
        /// </summary>
        public PensionTypeToStringConverter()
        {
        }

        #endregion
    }
}

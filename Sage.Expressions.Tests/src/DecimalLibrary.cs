namespace Sage.Expressions.Tests
{
    /// <summary>
    /// Library of decimal functions.
    /// </summary>
    [FunctionLibrary(FunctionLibraryOptions.ExplicitExport)]
    public class DecimalLibrary
    {
        /// <summary>
        /// Converts from double to decimal.
        /// </summary>
        /// <param name="value">Value to convert from.</param>
        /// <returns>Decimal equivalent thereof.</returns>
        public decimal ConvertToDecimal(double value)
        {
            // The explicit double-to-decimal cast throws OverflowException for NaN, infinity or
            // values outside the decimal range.
            return (decimal)value;
        }

        /// <summary>
        /// Gets or sets dummy property.
        /// </summary>
        public int DummyProperty
        {
            // The getter always returns 0 and the setter discards its value.
            get { return 0; }
            set { }
        }
    }
}

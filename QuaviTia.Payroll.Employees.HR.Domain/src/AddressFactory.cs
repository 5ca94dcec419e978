namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Core.Model.Enums;

    /// <summary>
    /// Responsibilities:
    /// Provides a number of Address-related factory methods to reduce the common,
    /// base-assumptions duplication.
    /// </summary>
    public static class AddressFactory
    {
        /// <summary>
        /// Creates a new Address with empty Line1 and Line2 values
        /// and the United Kingdom country code.
        /// </summary>
        /// <returns>A initialized Address object.</returns>
        public static Address CreateDefaultAddress()
        {
            // Lines are empty strings rather than null, so the string overload of
            // PropertyFactory.Create treats them the same as missing lines.
            return new Address
                {
                    Line1 = string.Empty,
                    Line2 = string.Empty,
                    CountryCode = EnumHelper.GetDescriptionFromValue(ISOCountryCodes.GB)
                };
        }
    }
}

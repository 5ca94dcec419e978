namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    /// <summary>
    /// Defines an address.
    /// </summary>
    public class Address : IAddress1
    {
        /// <summary>
        /// Gets or sets the first line of the address.
        /// </summary>
        public string Line1 { get; set; }

        /// <summary>
        /// Gets or sets the second line of the address.
        /// </summary>
        public string Line2 { get; set; }

        /// <summary>
        /// Gets or sets the third line of the address.
        /// </summary>
        public string Line3 { get; set; }

        /// <summary>
        /// Gets or sets the fourth line of the address.
        /// </summary>
        public string Line4 { get; set; }

        /// <summary>
        /// Gets or sets the fifth line of the address.
        /// </summary>
        public string Line5 { get; set; }

        /// <summary>
        /// Gets or sets the country portion of the address.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the postcode portion of the address.
        /// </summary>
        public string Postcode { get; set; }
    }
}

using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    /// <summary>
    /// Mapping runs in both directions with Address, so renaming a property here or there silently
    /// stops it being copied.
    /// </summary>
    [AutoMap(typeof(Address), ReverseMap = true)]
    public class AddressDto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// DisplayName supplies the label shown for a field; changing it changes the text users
        /// see, not the mapping.
        /// </summary>
        [DisplayName("Address Line 1")]
        public string Line1 { get; set; }

        [DisplayName("Address Line 2")]
        public string Line2 { get; set; }

        [DisplayName("Address Line 3")]
        public string Line3 { get; set; }

        [DisplayName("Address Line 4")]
        public string Line4 { get; set; }

        [DisplayName("Address Line 5")]
        public string Line5 { get; set; }
        [DisplayName("Postcode")]
        public string Postcode { get; set; }
        [DisplayName("Country")]
        public string Country { get; set; }
        [DisplayName("Address Country Code")]
        public string CountryCode { get; set; }
    }
}

/*
 * Carries new company details for an update call. Its twelve parameters match the first twelve of
 * CreateCompanyRequest in name and order, and it has no email flag, no account references and no
 * Id property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// New details of a company on the service.
    /// </summary>
    public class UpdateCompanyRequest
    {
        /// <summary>
        /// All twelve parameters are strings, so swapping any two in a positional call compiles
        /// silently; pass them by name.
        /// </summary>
        public UpdateCompanyRequest(
            string name = default(string),
            string addressLine1 = default(string),
            string addressLine2 = default(string),
            string addressLine3 = default(string),
            string addressLine4 = default(string),
            string addressLine5 = default(string),
            string country = default(string),
            string email = default(string),
            string telephone = default(string),
            string information = default(string),
            string postcode = default(string),
            string paye = default(string))
        {
            Name = name;
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            AddressLine3 = addressLine3;
            AddressLine4 = addressLine4;
            AddressLine5 = addressLine5;
            Country = country;
            Email = email;
            Telephone = telephone;
            Information = information;
            Postcode = postcode;
            // Every property is copied as given and one not passed stays null; nothing here
            // decides whether a null clears a field on the service or leaves it as it is.
            Paye = paye;
        }

        public string Name { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string AddressLine4 { get; set; }

        public string AddressLine5 { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }

        public string Telephone { get; set; }

        public string Information { get; set; }

        public string Postcode { get; set; }

        public string Paye { get; set; }
    }
}

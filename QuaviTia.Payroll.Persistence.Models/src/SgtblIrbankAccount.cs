/*
 * Holds one bank account record: office name, sort code, account number and name, a five-line
 * address with postcode and country, and an integer Id.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblIrbankAccount
    {
        public string OfficeName { get; set; }
        /// <summary>
        /// SortCode and AccountNumber are strings, so leading zeros are kept as entered.
        /// </summary>
        public string SortCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Address5 { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        public int Id { get; set; }
    }
}

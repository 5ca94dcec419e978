/*
 * Serializable record linking a country code to a list of bank account property types with their
 * regular expressions.
 */
namespace Sage.IntegratedPayments.Service
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class CountrySpecificBankDetails
    {
        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public List<BankAccountProperty> RequiredProperties { get; set; }
    }
}

/*
 * Serializable pair of a bank account property type and a regular expression string.
 */
namespace Sage.IntegratedPayments.Service
{
    using System.Runtime.Serialization;

    [DataContract]
    public class BankAccountProperty
    {
        [DataMember]
        public string RegularExpression { get; set; }

        [DataMember]
        public BankAccountPropertyType PropertyType { get; set; }
    }
}

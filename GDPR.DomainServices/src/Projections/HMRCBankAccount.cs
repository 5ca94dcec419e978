/*
 * Projects an HMRC bank account entity onto a nested address plus sort code, account and office
 * details. Search sees the address only through read-only Address_* properties that flatten its
 * lines and postcode into strings, and these return an empty string when no address is attached.
 * Clone assigns Address directly, so when AddressEntity is a reference type the original and the
 * copy share one address object. GetHashCode seeds with 37 and folds in Address, SortCode,
 * AccountNumber, AccountName and Country.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class HMRCBankAccount : BaseProjectedDomainEntity<HMRCBankAccountIdentifier>
    {
        public HMRCBankAccount(IState state) : base(state)
        {
        }

        public override object Clone() =>
            new HMRCBankAccount(base.State)
            {
                Address = this.Address,
                SortCode = this.SortCode,
                AccountNumber = this.AccountNumber,
                AccountName = this.AccountName,
                Country = this.Country
            };

        public override Type EntityType { get { return typeof(HMRCBankAccountEntity); } }

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Address);
            Hash(ref hc, SortCode);
            Hash(ref hc, AccountNumber);
            Hash(ref hc, AccountName);
            Hash(ref hc, Country);

            return hc;
        }

        /// <summary>
        /// Address carries no IncludeInSearch and reaches search only through the derived Address_*
        /// getters below; SortCode is not marked for search at all.
        /// </summary>
        public AddressEntity Address { get; set; }
        public string SortCode { get; set; }

        [IncludeInSearch]
        public string OfficeName { get; set; }
        [IncludeInSearch]
        public string AccountNumber { get; set; }
        [IncludeInSearch]
        public string AccountName { get; set; }
        [IncludeInSearch]
        public string Country { get; set; }

        /// <summary>
        /// Null-safe view of the first address line: with Address null the result is string.Empty,
        /// otherwise whatever Line1 holds, which may itself be null. Address_Line2 to Address_Line5
        /// and Address_Postcode follow the same rule, each reading one field.
        /// </summary>
        [IncludeInSearch("Address Line 1")]
        public string Address_Line1
        {
            get
            {
                if (Address != null)
                {
                    return Address.Line1;
                }
                return string.Empty;
            }
        }

        [IncludeInSearch("Address Line 2")]
        public string Address_Line2
        {
            get
            {
                if (Address != null)
                {
                    return Address.Line2;
                }
                return string.Empty;
            }
        }

        [IncludeInSearch("Address Line 3")]
        public string Address_Line3
        {
            get
            {
                if (Address != null)
                {
                    return Address.Line3;
                }
                return string.Empty;
            }
        }

        [IncludeInSearch("Address Line 4")]
        public string Address_Line4
        {
            get
            {
                if (Address != null)
                {
                    return Address.Line4;
                }
                return string.Empty;
            }
        }

        [IncludeInSearch("Address Line 5")]
        public string Address_Line5
        {
            get
            {
                if (Address != null)
                {
                    return Address.Line5;
                }
                return string.Empty;
            }
        }

        [IncludeInSearch("Postcode")]
        public string Address_Postcode
        {
            get
            {
                if (Address != null)
                {
                    return Address.Postcode;
                }
                return string.Empty;
            }
        }
    }
}

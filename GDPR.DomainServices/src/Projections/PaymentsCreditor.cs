/*
 * Projects a payments creditor entity onto fifteen flat text fields: CRN, note, tags, first and
 * last names, and an address held as separate strings rather than a nested AddressEntity. Every
 * one of them is marked for search, several under labels that differ from the property name. Clone
 * and GetHashCode list the same fifteen properties in the same order, so a new field has to be
 * added to the property list, Clone and GetHashCode together.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentsCreditor : BaseProjectedDomainEntity<PaymentsCreditorIdentifier>
    {
        public PaymentsCreditor(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PaymentsCreditorEntity); } }

        /// <summary>
        /// A shallow copy: each string is assigned across, and the new instance is built over the
        /// same State as the original.
        /// </summary>
        public override object Clone() =>
            new PaymentsCreditor(base.State)
            {
                CRN = this.CRN,
                Note = this.Note,
                FirstName = this.FirstName,
                LastName = this.LastName,
                Tags = this.Tags,
                Address1 = this.Address1,
                Address2 = this.Address2,
                Address3 = this.Address3,
                Address4 = this.Address4,
                BuildingName = this.BuildingName,
                BuildingNumber = this.BuildingNumber,
                City = this.City,
                Country = this.Country,
                FlatNumber = this.FlatNumber,
                PostalCode = this.PostalCode
            };

        public override int GetHashCode()
        {
            // Each Hash call takes hc by reference and folds one property into it, starting from
            // 37; the order matches both Clone and the property declarations below.
            int hc = 37;

            Hash(ref hc, CRN);
            Hash(ref hc, Note);
            Hash(ref hc, FirstName);
            Hash(ref hc, LastName);
            Hash(ref hc, Tags);
            Hash(ref hc, Address1);
            Hash(ref hc, Address2);
            Hash(ref hc, Address3);
            Hash(ref hc, Address4);
            Hash(ref hc, BuildingName);
            Hash(ref hc, BuildingNumber);
            Hash(ref hc, City);
            Hash(ref hc, Country);
            Hash(ref hc, FlatNumber);
            Hash(ref hc, PostalCode);

            return hc;
        }

        [IncludeInSearch]
        public string CRN { get; set; }
        [IncludeInSearch]
        public string Note { get; set; }
        [IncludeInSearch("Forenames")]
        public string FirstName { get; set; }
        [IncludeInSearch("Surname")]
        public string LastName { get; set; }
        [IncludeInSearch]
        public string Tags { get; set; }
        [IncludeInSearch("Address Line 1")]
        public string Address1 { get; set; }
        [IncludeInSearch("Address Line 2")]
        public string Address2 { get; set; }
        [IncludeInSearch("Address Line 3")]
        public string Address3 { get; set; }
        [IncludeInSearch("Address Line 4")]
        public string Address4 { get; set; }
        [IncludeInSearch("Building Name")]
        public string BuildingName { get; set; }
        [IncludeInSearch("Building Number")]
        public string BuildingNumber { get; set; }
        [IncludeInSearch]
        public string City { get; set; }
        [IncludeInSearch]
        public string Country { get; set; }
        [IncludeInSearch("Flat Number")]
        public string FlatNumber { get; set; }
        [IncludeInSearch("Postal Code")]
        public string PostalCode { get; set; }
    }
}

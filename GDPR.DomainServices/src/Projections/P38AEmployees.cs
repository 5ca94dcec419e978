/*
 * Projects a P38A employee entity onto names, national insurance number and a nested address.
 * Search sees the names separately and as a combined FullName, and sees the address through
 * read-only Address_Line1 to Address_Line5 getters that return an empty string when no address is
 * attached. Clone and GetHashCode cover Address, Forename, Surname and NINumber; the derived
 * properties are recomputed from these.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class P38AEmployees : BaseProjectedDomainEntity<P38AEmployeeIdentifier>
    {
        public P38AEmployees(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(P38AEmployeeEntity); } }

        /// <summary>
        /// Virtual, so a subclass can override how the address is supplied; the Address_* getters
        /// read it through this property and pick up any override.
        /// </summary>
        public virtual AddressEntity Address { get; set; }

        /// <summary>
        /// Built on each read as Forename, a space, then Surname; string.Format writes a null
        /// argument as empty, so Forename null and Surname "Smith" gives " Smith", and both null
        /// give a single space. It is tagged with CheckType.SpecialFullName as well as the "Full
        /// Name" label.
        /// </summary>
        [IncludeInSearch("Full Name", CheckType.SpecialFullName)]
        public string FullName { get => string.Format("{0} {1}", Forename, Surname); }

        [IncludeInSearch]
        public string Forename { get; set; }
        [IncludeInSearch]
        public string Surname { get; set; }

        [IncludeInSearch("N.I. Number")]
        public string NINumber { get; set; }

        /// <summary>
        /// Returns Line1 of Address, or string.Empty when Address is null; the other four line
        /// getters follow the same rule, and this class has no postcode getter.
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

        public override object Clone() =>
            new P38AEmployees(base.State)
            {
                Address = this.Address,
                Forename = this.Forename,
                Surname = this.Surname,
                NINumber = this.NINumber
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Address);
            Hash(ref hc, Forename);
            Hash(ref hc, Surname);
            Hash(ref hc, NINumber);

            return hc;
        }
    }
}

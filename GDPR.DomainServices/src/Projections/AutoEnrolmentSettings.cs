/*
 * AutoEnrolmentSettings is a projection over AutoEnrolmentSettingEntity that holds an enrolment
 * contact's surname, forenames, job title, five address lines, postcode, email and telephone. Each
 * of these eleven strings is tagged IncludeInSearch with a display label and CheckType.Contains.
 * The constructor hands the state to the base class. Clone builds a new instance over that same
 * state and copies the strings across. GetHashCode feeds the same eleven properties through the
 * base Hash helper. A property added here has to be added to both Clone and GetHashCode, or copies
 * and hash values will leave it out.
 */
using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using GDPR.DomainServices.Attribute;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// The generic argument ties this projection to AutoEnrolmentSettingIdentifier, the identifier
    /// type the base class works with.
    /// </summary>
    public class AutoEnrolmentSettings : BaseProjectedDomainEntity<AutoEnrolmentSettingIdentifier>
    {
        /// <summary>
        /// Constructor for AutoEnrolmentSettings.
        /// </summary>
        public AutoEnrolmentSettings(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns the underlying entity type.
        /// </summary>
        public override Type EntityType
        {
            // The entity type name is singular (AutoEnrolmentSettingEntity) while this class name
            // is plural, so use each name exactly as written when mapping one to the other.
            get { return typeof(AutoEnrolmentSettingEntity); }
        }

        /// <summary>
        /// Contact Surname.
        /// </summary>
        [IncludeInSearch("Contact Surname", CheckType.Contains)]
        public string ContactSurname { get; set; }

        /// <summary>
        /// Contact Forename.
        /// </summary>
        [IncludeInSearch("Contact Forenames", CheckType.Contains)]
        public string ContactForename { get; set; }

        /// <summary>
        /// Contact JobTitle.
        /// </summary>
        [IncludeInSearch("Contact Job Title", CheckType.Contains)]
        public string ContactJobTitle { get; set; }
        
        /// <summary>
        /// Contact Address Line 1.
        /// </summary>
        [IncludeInSearch("Contact Address Line 1", CheckType.Contains)]
        public string ContactAddress1 { get; set; }

        /// <summary>
        /// Contact Address Line 2.
        /// </summary>
        [IncludeInSearch("Contact Address Line 2", CheckType.Contains)]
        public string ContactAddress2 { get; set; }

        /// <summary>
        /// Contact Address Line 3.
        /// </summary>
        [IncludeInSearch("Contact Address Line 3", CheckType.Contains)]
        public string ContactAddress3 { get; set; }

        /// <summary>
        /// Contact Address Line 4.
        /// </summary>
        [IncludeInSearch("Contact Address Line 4", CheckType.Contains)]
        public string ContactAddress4 { get; set; }

        /// <summary>
        /// Contact Address Line 5.
        /// </summary>
        [IncludeInSearch("Contact Address Line 5", CheckType.Contains)]
        public string ContactAddress5 { get; set; }

        /// <summary>
        /// Contact Postcode.
        /// </summary>
        [IncludeInSearch("Contact Postcode", CheckType.Contains)]
        public string ContactPostcode { get; set; }

        /// <summary>
        /// Contact EmailAddress.
        /// </summary>
        [IncludeInSearch("Contact Email", CheckType.Contains)]
        public string ContactEmailAddress { get; set; }

        /// <summary>
        /// Contact Telephone.
        /// </summary>
        [IncludeInSearch("Contact Telephone", CheckType.Contains)]
        public string ContactTelephone { get; set; }
        
        /// <summary>
        /// Creates a copy of the domain entity
        /// </summary>
        public override object Clone()
        {
            // The clone is given the same State reference as this instance, not a copy of it. Only
            // the properties listed below are carried over, so a property missing from this list
            // comes out as null on the copy.
            return new AutoEnrolmentSettings(State)
            {
                ContactSurname = ContactSurname, 
                ContactForename = ContactForename,
                ContactJobTitle = ContactJobTitle,
                ContactAddress1 = ContactAddress1,
                ContactAddress2 = ContactAddress2,
                ContactAddress3 = ContactAddress3,
                ContactAddress4 = ContactAddress4,
                ContactAddress5 = ContactAddress5,
                ContactPostcode = ContactPostcode,
                ContactEmailAddress = ContactEmailAddress,
                ContactTelephone = ContactTelephone
            };
        }

        /// <summary>
        /// The get hash code.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Hash starts from the seed 37 and takes the running value by reference at each call,
            // so every property listed here feeds the returned value. The list matches the
            // properties Clone copies, and the two lists should be kept in step.
            int hash = 37;
            Hash(ref hash, ContactSurname);
            Hash(ref hash, ContactForename);
            Hash(ref hash, ContactJobTitle);
            Hash(ref hash, ContactAddress1);
            Hash(ref hash, ContactAddress2);
            Hash(ref hash, ContactAddress3);
            Hash(ref hash, ContactAddress4);
            Hash(ref hash, ContactAddress5);
            Hash(ref hash, ContactPostcode);
            Hash(ref hash, ContactEmailAddress);
            Hash(ref hash, ContactTelephone);

            return hash;
        }
    }
}

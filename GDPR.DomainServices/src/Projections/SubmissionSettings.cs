/*
 * Projection of submission settings. It holds a user name, agent country and name, contact title
 * and names, agent contact names, and the agent address and contact details as entity references.
 * Nested address and contact fields are exposed as flat string properties for search, each empty
 * when its owning entity is null. A derived full name joins the contact's forenames and surname.
 * Clone and GetHashCode cover the same ten stored properties, so a new stored property has to be
 * added to both.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class SubmissionSettings : BaseProjectedDomainEntity<SubmissionSettingIdentifier>
    {
        public SubmissionSettings(IState state) : base(state) { }

        /// <summary>
        /// AgentAddress and Contact are copied as references, so the clone and this instance share
        /// the same address and contact objects.
        /// </summary>
        public override object Clone()
        {
            return new SubmissionSettings(State)
            {
                UserName = this.UserName,
                AgentCountry = this.AgentCountry,
                AgentName = this.AgentName,
                ContactSurname = this.ContactSurname,
                ContactForenames = this.ContactForenames,
                ContactTitle = this.ContactTitle,
                AgentContactSurname = this.AgentContactSurname,
                AgentAddress = this.AgentAddress,
                Contact = this.Contact,
                AgentContactForename = this.AgentContactForename
            };
        }

        public override Type EntityType => typeof(SubmissionSettingEntity);

        /// <summary>
        /// Starts at 37 and folds all ten stored values in through Entity.Hash. Derived properties
        /// such as FullName are left out because they depend only on fields already hashed.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, UserName);
            Entity.Hash(ref hashCode, AgentCountry);
            Entity.Hash(ref hashCode, AgentName);
            Entity.Hash(ref hashCode, ContactSurname);
            Entity.Hash(ref hashCode, ContactForenames);
            Entity.Hash(ref hashCode, ContactTitle);
            Entity.Hash(ref hashCode, AgentContactSurname);
            Entity.Hash(ref hashCode, AgentAddress);
            Entity.Hash(ref hashCode, Contact);
            Entity.Hash(ref hashCode, AgentContactForename);

            return hashCode;
        }

        [IncludeInSearch("User ID", CheckType.Contains)]
        public string UserName { get; set; }

        [IncludeInSearch("Agent Country", CheckType.Contains)]
        public string AgentCountry { get; set; }

        [IncludeInSearch("Agent Name", CheckType.Contains)]
        public string AgentName { get; set; }

        [IncludeInSearch("Contact Surname", CheckType.Contains)]
        public string ContactSurname { get; set; }

        [IncludeInSearch("Contact Forenames", CheckType.Contains)]
        public string ContactForenames { get; set; }

        [IncludeInSearch("Contact Title", CheckType.Contains)]
        public string ContactTitle { get; set; }

        /// <summary>
        /// Joins forenames and surname with one space and ignores ContactTitle. With forenames
        /// "Sam" and a null surname the result is "Sam " with a trailing space.
        /// </summary>
        [IncludeInSearch("Contact Full Name", CheckType.SpecialFullName)]
        public string FullName => $"{ContactForenames} {ContactSurname}";

        /// <summary>
        /// The agent's surname and forename are stored separately, and no derived full name is
        /// built for the agent.
        /// </summary>
        [IncludeInSearch("Agent Surname", CheckType.Contains)]
        public string AgentContactSurname { get; set; }

        [IncludeInSearch("Agent Forenames", CheckType.Contains)]
        public string AgentContactForename { get; set; }


        /// <summary>
        /// The agent address entity carries no search tag itself, and its lines and postcode are
        /// exposed through the AgentAddress_ properties below.
        /// </summary>
        public AddressEntity AgentAddress { get; set; }

        [IncludeInSearch("Agent Address Line 1", CheckType.Contains)]
        public string AgentAddress_Line1
        {
            get
            {
                // A null address gives an empty string, but a present address whose Line1 is null
                // still gives null.
                if (AgentAddress != null)
                {
                    return AgentAddress.Line1;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Agent Address Line 2", CheckType.Contains)]
        public string AgentAddress_Line2
        {
            get
            {
                if (AgentAddress != null)
                {
                    return AgentAddress.Line2;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Agent Address Line 3", CheckType.Contains)]
        public string AgentAddress_Line3
        {
            get
            {
                if (AgentAddress != null)
                {
                    return AgentAddress.Line3;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Agent Address Line 4", CheckType.Contains)]
        public string AgentAddress_Line4
        {
            get
            {
                if (AgentAddress != null)
                {
                    return AgentAddress.Line4;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Agent Address Line 5", CheckType.Contains)]
        public string AgentAddress_Line5
        {
            get
            {
                if (AgentAddress != null)
                {
                    return AgentAddress.Line5;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Agent Postcode", CheckType.Contains)]
        public string AgentAddress_Postcode
        {
            get
            {
                if (AgentAddress != null)
                {
                    return AgentAddress.Postcode;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Holds the contact details whose telephone, fax and email the Contact_ properties expose,
        /// each empty when this is null.
        /// </summary>
        public ContactDetailsEntity Contact { get; set; }

        [IncludeInSearch("Contact Telephone", CheckType.Contains)]
        public string Contact_Telephone
        {
            get
            {
                // As with the agent address, the empty-string fallback applies only when the whole
                // contact entity is missing.
                if (Contact != null)
                {
                    return Contact.Telephone;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Contact Fax", CheckType.Contains)]
        public string Contact_Fax
        {
            get
            {
                if (Contact != null)
                {
                    return Contact.Fax;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Contact Email", CheckType.Contains)]
        public string Contact_Email
        {
            get
            {
                if (Contact != null)
                {
                    return Contact.Email;
                }

                return string.Empty;
            }
        }
    }
}

/*
 * Projection of a pension scheme. It holds the description, provider and scheme references,
 * provider and administrator names, roll number, and the provider's address and contact details
 * and the administrator's contact details as entity references. For search, each nested value is
 * exposed as its own flat string property, which falls back to an empty string when its owning
 * entity is absent. Clone and GetHashCode both cover the eleven stored properties, and the flat
 * properties are derived from those, so they need no copying.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PensionScheme : BaseProjectedDomainEntity<PensionSchemeIdentifier>
    {
        public PensionScheme(IState state) : base(state) { }

        public override Type EntityType => typeof(PensionSchemeEntity);

        [IncludeInSearch("Pension Description", CheckType.Contains)]
        public string PensionDescription { get; set; }

        [IncludeInSearch("Provider Name", CheckType.Contains)]
        public string ProviderName { get; set; }

        [IncludeInSearch("Provider Reference", CheckType.Contains)]
        public string ProvidersReference { get; set; }

        [IncludeInSearch("Scheme Reference", CheckType.Contains)]
        public string SchemeReference { get; set; }

        [IncludeInSearch("", CheckType.Contains)]
        public string Provider { get; set; }

        /// <summary>
        /// The provider address is held as a whole entity, and the ProviderAddress_ properties
        /// below read its fields and carry the search tags.
        /// </summary>
        public virtual AddressEntity ProviderAddress { get; set; }

        [IncludeInSearch("Provider Address Line 1", CheckType.Contains)]
        public string ProviderAddress_Line1
        {
            get
            {
                // A missing address gives an empty string, but a present address whose Line1 is
                // null still gives null, so callers can receive null from this property.
                if (ProviderAddress != null)
                {
                    return ProviderAddress.Line1;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Address Line 2", CheckType.Contains)]
        public string ProviderAddress_Line2
        {
            get
            {
                if (ProviderAddress != null)
                {
                    return ProviderAddress.Line2;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Address Line 3", CheckType.Contains)]
        public string ProviderAddress_Line3
        {
            get
            {
                if (ProviderAddress != null)
                {
                    return ProviderAddress.Line3;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Address Line 4", CheckType.Contains)]
        public string ProviderAddress_Line4
        {
            get
            {
                if (ProviderAddress != null)
                {
                    return ProviderAddress.Line4;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Address Line 5", CheckType.Contains)]
        public string ProviderAddress_Line5
        {
            get
            {
                if (ProviderAddress != null)
                {
                    return ProviderAddress.Line5;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Postcode", CheckType.Contains)]
        public string ProviderAddress_Postcode
        {
            get
            {
                if (ProviderAddress != null)
                {
                    return ProviderAddress.Postcode;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Provider contact details are held as an entity, and the ProviderContact_ properties
        /// expose its telephone, fax and email, each empty when the entity is null.
        /// ProviderContactName is a separate stored string and is not read from this entity.
        /// </summary>
        public virtual ContactDetailsEntity ProviderContactDetails { get; set; }

        [IncludeInSearch("Provider Contact Name", CheckType.Contains)]
        public string ProviderContactName { get; set; }

        [IncludeInSearch("Provider Telephone", CheckType.Contains)]
        public string ProviderContact_Telephone
        {
            get
            {
                // Same null rule as the address lines: an empty string only when the contact
                // entity itself is missing, and the entity's own value, null included, otherwise.
                if (ProviderContactDetails != null)
                {
                    return ProviderContactDetails.Telephone;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Fax", CheckType.Contains)]
        public string ProviderContact_Fax
        {
            get
            {
                if (ProviderContactDetails != null)
                {
                    return ProviderContactDetails.Fax;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Provider Email", CheckType.Contains)]
        public string ProviderContact_Email
        {
            get
            {
                if (ProviderContactDetails != null)
                {
                    return ProviderContactDetails.Email;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Declared virtual, as are AdministratorName and the three entity properties, while the
        /// other stored strings are not.
        /// </summary>
        [IncludeInSearch("Provider B/Soc Roll Number", CheckType.Contains)]
        public virtual string ProviderRollNumber { get; set; }

        [IncludeInSearch("Administrator Name", CheckType.Contains)]
        public virtual string AdministratorName { get; set; }

        /// <summary>
        /// Only telephone and email are exposed from the administrator's contact details, and
        /// unlike the provider contact there is no fax property.
        /// </summary>
        public virtual ContactDetailsEntity AdministratorContactDetails { get; set; }

        [IncludeInSearch("Administrator Telephone", CheckType.Contains)]
        public string AdministratorContact_Telephone
        {
            get
            {
                if (AdministratorContactDetails != null)
                {
                    return AdministratorContactDetails.Telephone;
                }

                return string.Empty;
            }
        }

        [IncludeInSearch("Administrator Email", CheckType.Contains)]
        public string AdministratorContact_Email
        {
            get
            {
                if (AdministratorContactDetails != null)
                {
                    return AdministratorContactDetails.Email;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// The copy refers to the same address and contact entity objects as this instance rather
        /// than duplicates, so changing a field on the clone's ProviderAddress also changes it
        /// here.
        /// </summary>
        public override object Clone()
        {
            return new PensionScheme(State)
            {
                PensionDescription = PensionDescription,
                ProviderName = ProviderName,
                ProvidersReference = ProvidersReference,
                SchemeReference = SchemeReference,
                Provider = Provider,
                ProviderAddress = ProviderAddress,
                ProviderContactDetails = ProviderContactDetails,
                AdministratorContactDetails = AdministratorContactDetails,
                ProviderContactName = ProviderContactName,
                ProviderRollNumber = ProviderRollNumber,
                AdministratorName = AdministratorName
            };
        }

        /// <summary>
        /// Folds all eleven stored values in, starting from 37. The address and contact entities
        /// are passed whole, so their contribution depends on how Entity.Hash treats those objects.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, PensionDescription);
            Entity.Hash(ref hashCode, ProviderName);
            Entity.Hash(ref hashCode, ProvidersReference);
            Entity.Hash(ref hashCode, SchemeReference);
            Entity.Hash(ref hashCode, Provider);
            Entity.Hash(ref hashCode, ProviderAddress);
            Entity.Hash(ref hashCode, ProviderContactDetails);
            Entity.Hash(ref hashCode, AdministratorContactDetails);
            Entity.Hash(ref hashCode, ProviderContactName);
            Entity.Hash(ref hashCode, ProviderRollNumber);
            Entity.Hash(ref hashCode, AdministratorName);
            return hashCode;
        }
    }
}

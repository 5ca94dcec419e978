/*
 * Projects a contact address record that holds two address and contact-details pairs, one behind
 * the HMRC properties and one behind the Sage properties, plus a reference number and a contact
 * name. The four nested objects are not tagged for search themselves. Their lines are exposed
 * through read-only getters that use ?., so each getter returns null when its nested object is
 * missing. Clone and GetHashCode both cover the same six stored properties and list them in the
 * same order.
 */
using System;
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Projection keyed by ContactAddressIdentifier. The IState given to the constructor is
    /// forwarded to the base class and reused by Clone.
    /// </summary>
    public class ContactAddress : BaseProjectedDomainEntity<ContactAddressIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public ContactAddress( IState state ) : base( state ) { }

        /// <summary>
        /// Returns ContactAddressEntity as the entity type behind this projection, whatever the
        /// instance holds.
        /// </summary>
        public override Type EntityType { get { return typeof( ContactAddressEntity ); } }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // Copies the four nested objects and the two stored strings. The eighteen derived
            // getters need no assignment, since they read from the copied nested objects.
            return new ContactAddress( base.State )
            {
                    HMRCAddress             = this.HMRCAddress
                ,   HMRCContactDetails      = this.HMRCContactDetails
                ,   SageAddress             = this.SageAddress
                ,   SageContactDetails      = this.SageContactDetails
                ,   ReferenceNumber         = this.ReferenceNumber
                ,   Contact                 = this.Contact
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The seed 37 is updated in place by each Entity.Hash call and returned at the end.
            int hash = 37;

            // Each nested object is passed whole. Its derived lines, such as HMRCAddress_Line1 or
            // SageContactDetails_Email, only read from these objects, so they are not hashed
            // separately.
            Entity.Hash( ref hash, this.HMRCAddress            );
            Entity.Hash( ref hash, this.HMRCContactDetails     );
            Entity.Hash( ref hash, this.SageAddress            );
            Entity.Hash( ref hash, this.SageContactDetails     );
            // ReferenceNumber and Contact are stored strings rather than derived ones, so they are
            // hashed directly, after the nested objects.
            Entity.Hash( ref hash, this.ReferenceNumber        );
            Entity.Hash( ref hash, this.Contact                );

            // All six stored properties copied by Clone are reflected here. Two instances that
            // differ in any one of them are hashed from different inputs.
            return hash;

        }

        /// <summary>
        /// Source for HMRCAddress_Line1 to HMRCAddress_Line5 and HMRCAddress_Postcode. When it is
        /// null, all six of those getters return null.
        /// </summary>
        public AddressEntity HMRCAddress                { get; set; }

        /// <summary>
        /// Source for HMRCContactDetails_Telephone, _Fax and _Email. A null here makes all three
        /// return null.
        /// </summary>
        public ContactDetailsEntity HMRCContactDetails  { get; set; }

        /// <summary>
        /// Source for SageAddress_Line1 to SageAddress_Line5 and SageAddress_Postcode. It is kept
        /// separate from HMRCAddress, and both are searched under different labels.
        /// </summary>
        public AddressEntity SageAddress                { get; set; }

        /// <summary>
        /// Source for SageContactDetails_Telephone, _Fax and _Email. Each of these returns null
        /// when this object is null.
        /// </summary>
        public ContactDetailsEntity SageContactDetails  { get; set; }

        /// <summary>
        /// HMRC reference number for contact address
        /// </summary>
        [IncludeInSearch("HMRC Reference Number" )]
        public string ReferenceNumber                   { get; set; }

        /// <summary>
        /// HMRC contact name
        /// </summary>
        [IncludeInSearch("HMRC Contact Name" )]
        public string Contact                           { get; set; }

        #region IncludeInSearch( Paths )

        /// <summary>
        /// Address Line 1
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 1" )]
        public string      HMRCAddress_Line1 { get { return HMRCAddress?.Line1; } }
        /// <summary>
        /// Address Line 2
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 2" )]
        public string      HMRCAddress_Line2               { get { return HMRCAddress?.Line2; } }
        /// <summary>
        /// Address Line 3
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 3" )]
        public string      HMRCAddress_Line3               { get { return HMRCAddress?.Line3; } }
        /// <summary>
        /// Address Line 4
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 4" )]
        public string      HMRCAddress_Line4               { get { return HMRCAddress?.Line4; } }
        /// <summary>
        /// Address Line 5
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 5" )]
        public string      HMRCAddress_Line5               { get { return HMRCAddress?.Line5; } }
        /// <summary>
        /// Address Postcode 
        /// </summary>
        [IncludeInSearch( "HMRC Postcode" )]
        public string      HMRCAddress_Postcode            { get { return HMRCAddress?.Postcode; } }

        /// <summary>
        /// HMRC Telephone
        /// </summary>
        [IncludeInSearch( "HMRC Contact Telephone" )]
        public string      HMRCContactDetails_Telephone    { get { return HMRCContactDetails?.Telephone; } }
        /// <summary>
        /// HMRC Fax
        /// </summary>
        [IncludeInSearch( "HMRC Contact Fax" )]
        public string      HMRCContactDetails_Fax          { get { return HMRCContactDetails?.Fax; } }
        /// <summary>
        /// HMRC Email
        /// </summary>
        [IncludeInSearch( "HMRC Contact Email" )]
        public string      HMRCContactDetails_Email        { get { return HMRCContactDetails?.Email; } }
        /// <summary>
        /// SAGE Address Line 1
        /// </summary>
        [IncludeInSearch( "Sage Address Line 1" )]
        public string      SageAddress_Line1               { get { return SageAddress?.Line1; } }
        /// <summary>
        /// SAGE Address Line 2
        /// </summary>
        [IncludeInSearch( "Sage Address Line 2" )]
        public string      SageAddress_Line2               { get { return SageAddress?.Line2; } }
        /// <summary>
        /// SAGE Address Line 3
        /// </summary>
        [IncludeInSearch( "Sage Address Line 3" )]
        public string      SageAddress_Line3               { get { return SageAddress?.Line3; } }
        /// <summary>
        /// SAGE Address Line 4
        /// </summary>
        [IncludeInSearch( "Sage Address Line 4" )]
        public string      SageAddress_Line4               { get { return SageAddress?.Line4; } }
        /// <summary>
        /// SAGE Address Line 5
        /// </summary>
        [IncludeInSearch( "Sage Address Line 5" )]
        public string      SageAddress_Line5               { get { return SageAddress?.Line5; } }
        /// <summary>
        /// Address Postcode 
        /// </summary>
        [IncludeInSearch( "Sage Postcode" )]
        public string      SageAddress_Postcode            { get { return SageAddress?.Postcode; } }

        /// <summary>
        /// Sage Telephone
        /// </summary>
        [IncludeInSearch( "Sage Telephone" )]
        public string      SageContactDetails_Telephone    { get { return SageContactDetails?.Telephone; } }
        /// <summary>
        /// Sage Fax
        /// </summary>
        [IncludeInSearch( "Sage Fax" )]
        public string      SageContactDetails_Fax          { get { return SageContactDetails?.Fax; } }
        /// <summary>
        /// Sage Email
        /// </summary>
        [IncludeInSearch( "Sage Email" )]
        public string      SageContactDetails_Email        { get { return SageContactDetails?.Email; } }

        #endregion
    }
}

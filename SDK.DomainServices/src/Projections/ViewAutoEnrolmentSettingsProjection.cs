/*
 * Carries one auto-enrolment settings row: a nullable TPRStagingDate, a letter code, and a
 * contact's name, job title, five address lines, postcode, email address and telephone number, all
 * held as strings. Clone copies all 13 properties onto a new instance constructed with the same
 * State. GetHashCode passes the same 13 through Entity.Hash from a seed of 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAutoEnrolmentSettingsProjection : BaseProjectedDomainEntity<ViewAutoEnrolmentSettingsIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// TPRStagingDate is the only non-string property and is nullable, so a missing date stays
        /// null rather than defaulting to DateTime.MinValue.
        /// </summary>
        public virtual DateTime? TPRStagingDate { get; set; }

        public virtual String LetterCode { get; set; }

        public virtual String ContactSurname { get; set; }

        public virtual String ContactForename { get; set; }

        public virtual String ContactJobTitle { get; set; }

        /// <summary>
        /// The five address lines are separate properties with no ordering rule; ContactAddress3
        /// can be set while ContactAddress2 is null.
        /// </summary>
        public virtual String ContactAddress1 { get; set; }

        public virtual String ContactAddress2 { get; set; }

        public virtual String ContactAddress3 { get; set; }

        public virtual String ContactAddress4 { get; set; }

        public virtual String ContactAddress5 { get; set; }

        public virtual String ContactPostcode { get; set; }

        /// <summary>
        /// No format is checked on ContactEmailAddress, ContactTelephone or ContactPostcode;
        /// whatever string is assigned is stored, copied and hashed as given.
        /// </summary>
        public virtual String ContactEmailAddress { get; set; }

        public virtual String ContactTelephone { get; set; }
        #endregion

        #region Constructors
        public ViewAutoEnrolmentSettingsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewAutoEnrolmentSettingsEntity); }
        }

        /// <summary>
        /// Strings are immutable, so although the copy shares the same string references, later
        /// changes to the source's properties do not reach it.
        /// </summary>
        public override object Clone()
        {
            ViewAutoEnrolmentSettingsProjection viewAutoEnrolmentSettingsProjection = new ViewAutoEnrolmentSettingsProjection(this.State)
            {
                    TPRStagingDate = this.TPRStagingDate
                    ,LetterCode = this.LetterCode
                    ,ContactSurname = this.ContactSurname
                    ,ContactForename = this.ContactForename
                    ,ContactJobTitle = this.ContactJobTitle
                    ,ContactAddress1 = this.ContactAddress1
                    ,ContactAddress2 = this.ContactAddress2
                    ,ContactAddress3 = this.ContactAddress3
                    ,ContactAddress4 = this.ContactAddress4
                    ,ContactAddress5 = this.ContactAddress5
                    ,ContactPostcode = this.ContactPostcode
                    ,ContactEmailAddress = this.ContactEmailAddress
                    ,ContactTelephone = this.ContactTelephone
            };

            return viewAutoEnrolmentSettingsProjection;
        }

        /// <summary>
        /// Contact details are hashed along with the date and letter code, so editing any of them
        /// can change the hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, TPRStagingDate);
                Entity.Hash(ref hash, LetterCode);
                Entity.Hash(ref hash, ContactSurname);
                Entity.Hash(ref hash, ContactForename);
                Entity.Hash(ref hash, ContactJobTitle);
                Entity.Hash(ref hash, ContactAddress1);
                Entity.Hash(ref hash, ContactAddress2);
                Entity.Hash(ref hash, ContactAddress3);
                Entity.Hash(ref hash, ContactAddress4);
                Entity.Hash(ref hash, ContactAddress5);
                Entity.Hash(ref hash, ContactPostcode);
                Entity.Hash(ref hash, ContactEmailAddress);
                Entity.Hash(ref hash, ContactTelephone);
                return hash;
            }
        }

        
        #endregion

    }
}

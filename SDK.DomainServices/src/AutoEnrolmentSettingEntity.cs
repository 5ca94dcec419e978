/*
 * Holds one company's auto-enrolment settings as an entity keyed by an
 * AutoEnrolmentSettingIdentifier and owned by a CompanyIdentifier parent. The constructor sets the
 * starting grouping and flags, and field initializers give every instance its own identifier and
 * parent objects. Clone and GetHashCode walk the same list of data properties in the same order
 * and leave identity out of both. Validate lazily yields an identity check and then whatever the
 * shared EntityValidator reports. Every data property except the last three carries an Audit
 * attribute for the company auto-enrolment area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
    /// <summary>
    /// MetadataType class.
    /// </summary>
    public class AutoEnrolmentSettingEntityMetadata
    {

        /// <summary>
        /// Empty constructor; the class declares no members, so binding it to the entity through
        /// MetadataType contributes no extra data annotations.
        /// </summary>
        public AutoEnrolmentSettingEntityMetadata()
        {
        }

    }
    /// <summary>
    /// AutoEnrolmentSettingEntity.
    /// </summary>
    [AccessTableSource("sgtbl_AutoEnrolmentSettings")]
    [MetadataType(typeof(AutoEnrolmentSettingEntityMetadata))]
    public partial class AutoEnrolmentSettingEntity : SDK.DomainServices.Interfaces.IDomainEntity
    {
        #region Const ctor
        /// <summary>
        /// Only these three properties get explicit starting values; the nullable dates and scheme
        /// number start null, the strings start null, and the postponement enums start at their
        /// zero value.
        /// </summary>
        public AutoEnrolmentSettingEntity()
        {
            // A new settings record groups employees by pay reference alone until a caller chooses
            // another GroupEmployeeOption.
            GroupEmployeesBy = SDK.DomainServices.Interfaces.GroupEmployeeOption.PayReferenceOnly;
            // Both flags would already be false as bool defaults, so these two lines only make the
            // starting state explicit.
            PhasingUserConfirmed = false;
            AutoenrolmentActivated = false;
        }
        #endregion
        /// <summary>
        /// Each instance gets its own identifier object, so UID is non-null from construction.
        /// Clone relies on this, because the copy keeps the identifier made here rather than taking
        /// the source's.
        /// </summary>
        private AutoEnrolmentSettingIdentifier uid = new AutoEnrolmentSettingIdentifier();
        /// <summary>
        /// The object handed out by Parent, created once per instance.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Identity.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
                // Returns the typed field as the general IIdentifier interface.
                return uid;
            }
            set
            {
                // The cast means only an AutoEnrolmentSettingIdentifier, or a type derived from
                // it, can be stored. Any other IIdentifier throws InvalidCastException. Null
                // passes the cast and is stored, which is the case Validate reports as a missing
                // UID.
                uid = (AutoEnrolmentSettingIdentifier)value;
            }
        }

        /// <summary>
        /// Parent.
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return parent; }
            set
            {
                if (uid == null)
                {
                    uid = new AutoEnrolmentSettingIdentifier();
                }
            }
        }

        /// <summary>
        /// HasParent.
        /// </summary>
        public virtual bool HasParent
        {
            // Always true: this entity is always owned by a company, matching ParentIdentityType
            // below.
            get { return true; }
        }

        /// <summary>
        /// IdentityType.
        /// </summary>
        public virtual Type IdentityType
        {
            // Reports the concrete type kept behind UID, the same type the UID setter casts to.
            get { return typeof(AutoEnrolmentSettingIdentifier); }
        }

        /// <summary>
        /// ParentIdentityType.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            // Type of the owning key, which agrees with the CompanyIdentifier held in the parent
            // field.
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// TPRStagingDate.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("TPRStagingDate")]
        public virtual System.Nullable<System.DateTime> TPRStagingDate { get; set; }
        /// <summary>
        /// StagingDate.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("StagingDate")]
        public virtual System.Nullable<System.DateTime> StagingDate { get; set; }
        /// <summary>
        /// GroupEmployeesBy.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("GroupEmployeesBy")]
        public virtual SDK.DomainServices.Interfaces.GroupEmployeeOption GroupEmployeesBy { get; set; }
        /// <summary>
        /// DefaultPensionScheme.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("DefaultPensionScheme")]
        public virtual System.Nullable<System.Int16> DefaultPensionScheme { get; set; }
        /// <summary>
        /// LetterCode.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("LetterCode")]
        public virtual System.String LetterCode { get; set; }
        /// <summary>
        /// ContactSurname.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactSurname")]
        public virtual System.String ContactSurname { get; set; }
        /// <summary>
        /// ContactForename.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactForename")]
        public virtual System.String ContactForename { get; set; }
        /// <summary>
        /// ContactJobTitle.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactJobTitle")]
        public virtual System.String ContactJobTitle { get; set; }
        /// <summary>
        /// ContactAddress1.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactAddress1")]
        public virtual System.String ContactAddress1 { get; set; }
        /// <summary>
        /// ContactAddress2.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactAddress2")]
        public virtual System.String ContactAddress2 { get; set; }
        /// <summary>
        /// ContactAddress3.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactAddress3")]
        public virtual System.String ContactAddress3 { get; set; }
        /// <summary>
        /// ContactAddress4.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactAddress4")]
        public virtual System.String ContactAddress4 { get; set; }
        /// <summary>
        /// ContactAddress5.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactAddress5")]
        public virtual System.String ContactAddress5 { get; set; }
        /// <summary>
        /// ContactPostcode.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactPostcode")]
        public virtual System.String ContactPostcode { get; set; }
        /// <summary>
        /// ContactEmailAddress.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactEmailAddress")]
        public virtual System.String ContactEmailAddress { get; set; }
        /// <summary>
        /// ContactTelephone.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("ContactTelephone")]
        public virtual System.String ContactTelephone { get; set; }
        /// <summary>
        /// PostponeNewStarters.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("PostponeNewStarters")]
        public virtual SDK.DomainServices.Interfaces.PostponementOption PostponeNewStarters { get; set; }
        /// <summary>
        /// PostponePaySpike.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("PostponePaySpike")]
        public virtual SDK.DomainServices.Interfaces.PostponementOption PostponePaySpike { get; set; }
        /// <summary>
        /// PostponeTwentyTwo.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("PostponeTwentyTwo")]
        public virtual SDK.DomainServices.Interfaces.PostponementOption PostponeTwentyTwo { get; set; }
        /// <summary>
        /// StagingDatePostponementType.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.CompanyAutoEnrolment, AuditableField = true)]
        [AccessColumnSource("StagingDatePostponementType")]
        public virtual SDK.DomainServices.Interfaces.StagingDatePostponementOption StagingDatePostponementType { get; set; }
        /// <summary>
        /// PhasingUserConfirmed.
        /// </summary>
        [AccessColumnSource("PhasingUserConfirmed")]
        public virtual bool PhasingUserConfirmed { get; set; }
        /// <summary>
        /// PhasingConfirmationYearEnd.
        /// </summary>
        [AccessColumnSource("PhasingConfirmationYearEnd")]
        public virtual System.Nullable<System.DateTime> PhasingConfirmationYearEnd { get; set; }
        /// <summary>
        /// AutoenrolmentActivated.
        /// </summary>
        [AccessColumnSource("AutoenrolmentActivated")]
        public virtual bool AutoenrolmentActivated { get; set; }

        #region Clone
        /// <summary>
        /// Copies every data property into a new entity. Strings and nullable values are copied by
        /// value or by shared reference. The copy does not take this instance's UID or parent; it
        /// keeps the fresh ones from the field initializers, so a caller that needs the same
        /// identity must assign UID afterwards.
        /// </summary>
        public virtual object Clone()
        {
            // The constructor runs before this initializer, so its defaults for GroupEmployeesBy,
            // PhasingUserConfirmed and AutoenrolmentActivated are overwritten by the source's
            // values.
            var copy = new AutoEnrolmentSettingEntity
            {
				          						TPRStagingDate = this.TPRStagingDate,
						StagingDate = this.StagingDate,
						GroupEmployeesBy = this.GroupEmployeesBy,
						DefaultPensionScheme = this.DefaultPensionScheme,
						LetterCode = this.LetterCode,
						ContactSurname = this.ContactSurname,
						ContactForename = this.ContactForename,
						ContactJobTitle = this.ContactJobTitle,
						ContactAddress1 = this.ContactAddress1,
						ContactAddress2 = this.ContactAddress2,
						ContactAddress3 = this.ContactAddress3,
						ContactAddress4 = this.ContactAddress4,
						ContactAddress5 = this.ContactAddress5,
						ContactPostcode = this.ContactPostcode,
						ContactEmailAddress = this.ContactEmailAddress,
						ContactTelephone = this.ContactTelephone,
						PostponeNewStarters = this.PostponeNewStarters,
						PostponePaySpike = this.PostponePaySpike,
						PostponeTwentyTwo = this.PostponeTwentyTwo,
						StagingDatePostponementType = this.StagingDatePostponementType,
						PhasingUserConfirmed = this.PhasingUserConfirmed,
						PhasingConfirmationYearEnd = this.PhasingConfirmationYearEnd,
						AutoenrolmentActivated = this.AutoenrolmentActivated,

            };
            // Returned as object to satisfy the shared Clone signature; callers cast it back to
            // AutoEnrolmentSettingEntity.
            return copy;
        }
        #endregion

        #region Equality Test
        /// <summary>
        /// The hash is built only from the data properties; the identifier and parent play no part.
        /// Two entities with different UIDs but identical settings therefore feed exactly the same
        /// values into the hash. When a property is added, it belongs both here and in Clone, which
        /// use the same list in the same order.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed value. Each Entity.Hash call below receives the running total by reference and
            // folds in one more property.
            int hash = 37;
            Entity.Hash(ref hash, TPRStagingDate);
            Entity.Hash(ref hash, StagingDate);
            Entity.Hash(ref hash, GroupEmployeesBy);
            Entity.Hash(ref hash, DefaultPensionScheme);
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
            Entity.Hash(ref hash, PostponeNewStarters);
            Entity.Hash(ref hash, PostponePaySpike);
            Entity.Hash(ref hash, PostponeTwentyTwo);
            Entity.Hash(ref hash, StagingDatePostponementType);
            // This line and the two after it hash properties that carry no Audit attribute. They
            // still count toward the hash and are copied by Clone.
            Entity.Hash(ref hash, PhasingUserConfirmed);
            Entity.Hash(ref hash, PhasingConfirmationYearEnd);
            Entity.Hash(ref hash, AutoenrolmentActivated);
            // Returns the running value after all twenty-three properties have been folded in.
            return hash;
        }
        #endregion

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Checked first so a missing identity is reported before any field-level result. With
            // the field initialised at construction, null arises only by assigning null through
            // UID or by an override of the virtual property. Yielding does not end the method, so
            // the shared validation below still runs.
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            // Validate is an iterator, so none of these checks run until the caller enumerates the
            // result, and each new enumeration repeats them.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
}

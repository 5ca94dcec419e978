/*
 * Maps one row of the pay variance view onto a company-owned entity and gives that row a key type.
 * The entity holds a variance identifier and a company identifier from the moment it is built. It
 * carries dozens of nullable columns, each tagged with the name of its source column, and Clone
 * and GetHashCode walk those columns in the same declaration order. Neither Clone nor GetHashCode
 * touches the identifiers, so a copy hashes like its source while holding its own fresh key.
 * ViewVarianceIdentifier compares and hashes by Reference alone, and Validate checks the UID
 * before handing the attribute rules to the shared validator.
 */
#region using

using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty holder for validation attributes, linked to the entity through MetadataType.
    /// </summary>
    public class ViewVarianceEntityMetadata
    {
    }

    /// <summary>
    /// Row of the pay variance view, one per employee and item, with the employee's personal,
    /// contact and work details carried beside the figures.
    /// </summary>
    [AccessTableSource( "view_variance" )]
    [MetadataType( typeof( ViewVarianceEntityMetadata ) )]
    public class ViewVarianceEntity : IDomainEntity
    {
        /// <summary>
        /// Built with the entity, so a new record already has a UID with Reference 0. The null
        /// check in Validate can fire only after a caller sets UID to null.
        /// </summary>
        private ViewVarianceIdentifier uid = new ViewVarianceIdentifier();
        /// <summary>
        /// Nothing in this class reassigns this field, so every instance keeps the company
        /// identifier it was constructed with.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// The getter returns the field as its base interface type, and the setter narrows it back.
        /// Callers see an IIdentifier, but only a ViewVarianceIdentifier or null can be stored.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // A cast of null to a class type succeeds, so assigning null stores null.
                // Assigning any other IIdentifier that is not a ViewVarianceIdentifier throws
                // InvalidCastException, and the old UID is kept.
                this.uid = (ViewVarianceIdentifier)value;
            }
        }

        /// <summary>
        /// The setter never stores the given value; it only replaces a null UID, so Parent always
        /// returns the company identifier made at construction.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                // Setting Parent is therefore the one path in this class that restores a nulled
                // UID. It creates a new identifier with Reference 0 rather than bringing back the
                // old key.
                if (this.uid == null)
                {
                    this.uid = new ViewVarianceIdentifier();
                }
            }
        }

        /// <summary>
        /// Returns true whatever the state of the record, which matches the parent field never
        /// being null inside this class.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Constant, not derived from the parent field.
                return true;
            }
        }

        /// <summary>
        /// Numeric columns start at 0, not null, so a new record compares and hashes as zero
        /// figures; text and date columns stay null.
        /// </summary>
        public ViewVarianceEntity()
        {
            // Assigning a boxed zero gives a value, not null, so an unsaved record hashes the same
            // as a loaded row whose reference really is 0.
            this.EmployeeReference = (int?)0;
            this.PreviousValue = (double?)0;
            this.CurrentValue = (double?)0;
            this.VarAsAmt = (double?)0;
            this.VarAsPct = (double?)0;
            // OnHoldFlag, DirectorFlag, UseAttachTables and Disabled are nullable integers that
            // this constructor does not set, so those columns start null.
            this.DepartmentReference = (int?)0;
            this.CostCentreReference = (int?)0;
            this.NoOfDaysHolAccrued = (double?)0;
            // The short? columns take a cast from int; the literal 0 fits, so no narrowing problem
            // arises.
            this.DirectorStatus = (short?)0;
            this.Sensitivity = (short?)0;
            this.PayStatus = (short?)0;
        }

        /// <summary>
        /// Reports the concrete key type that the UID setter accepts. Changing one without the
        /// other would make the cast in the setter throw for the advertised type.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof( ViewVarianceIdentifier );
            }
        }

        /// <summary>
        /// Matches the type of the parent field created at construction.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof( CompanyIdentifier );
            }
        }

        /// <summary>
        /// A nullable int starts at 0 from the constructor, but a row read with a null value sets
        /// it back to null.
        /// </summary>
        [AccessColumnSource( "EmployeeReference" )]
        public virtual int? EmployeeReference
        {
            get;
            set;
        }

        /// <summary>
        /// Null passes validation but an empty string does not; the same rule applies to
        /// CountryCode and Country.
        /// </summary>
        [StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
        [AccessColumnSource( "Description" )]
        public virtual string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a double, so values such as 0.1 are binary approximations. Exact comparisons
        /// between PreviousValue and CurrentValue may not behave as they would for decimals.
        /// </summary>
        [AccessColumnSource( "PreviousValue" )]
        public virtual double? PreviousValue
        {
            get;
            set;
        }

        [AccessColumnSource( "CurrentValue" )]
        public virtual double? CurrentValue
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as read, not derived here from PreviousValue and CurrentValue; nothing in this
        /// class keeps the two in step.
        /// </summary>
        [AccessColumnSource( "VarAsAmt" )]
        public virtual double? VarAsAmt
        {
            get;
            set;
        }

        /// <summary>
        /// Also stored as read; this class does not recompute it when the values change.
        /// </summary>
        [AccessColumnSource( "VarAsPct" )]
        public virtual double? VarAsPct
        {
            get;
            set;
        }

        [AccessColumnSource( "Surname" )]
        public virtual string Surname
        {
            get;
            set;
        }

        [AccessColumnSource( "Forename" )]
        public virtual string Forename
        {
            get;
            set;
        }

        [AccessColumnSource( "Title" )]
        public virtual string Title
        {
            get;
            set;
        }

        [AccessColumnSource( "Initials" )]
        public virtual string Initials
        {
            get;
            set;
        }

        [AccessColumnSource( "Address1" )]
        public virtual string Address1
        {
            get;
            set;
        }

        [AccessColumnSource( "Address2" )]
        public virtual string Address2
        {
            get;
            set;
        }

        [AccessColumnSource( "Address3" )]
        public virtual string Address3
        {
            get;
            set;
        }

        [AccessColumnSource( "Address4" )]
        public virtual string Address4
        {
            get;
            set;
        }

        [AccessColumnSource( "Address5" )]
        public virtual string Address5
        {
            get;
            set;
        }

        [AccessColumnSource( "Postcode" )]
        public virtual string Postcode
        {
            get;
            set;
        }

        /// <summary>
        /// Carries the same one-character minimum as Description, so an empty string fails
        /// validation while null does not.
        /// </summary>
        [StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
        [AccessColumnSource( "CountryCode" )]
        public virtual string CountryCode
        {
            get;
            set;
        }

        [AccessColumnSource( "EmailAddress" )]
        public virtual string EmailAddress
        {
            get;
            set;
        }

        [AccessColumnSource( "Telephone" )]
        public virtual string Telephone
        {
            get;
            set;
        }

        [AccessColumnSource( "Gender" )]
        public virtual string Gender
        {
            get;
            set;
        }

        [AccessColumnSource( "MaritalStatus" )]
        public virtual string MaritalStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable dates default to null. None of the date columns is set by the constructor, and
        /// Clone copies them as they are.
        /// </summary>
        [AccessColumnSource( "DateOfBirth" )]
        public virtual DateTime? DateOfBirth
        {
            get;
            set;
        }

        [AccessColumnSource( "NINumber" )]
        public virtual string NINumber
        {
            get;
            set;
        }

        [AccessColumnSource( "OnHoldFlag" )]
        public virtual int? OnHoldFlag
        {
            get;
            set;
        }

        [AccessColumnSource( "WorksNumber" )]
        public virtual string WorksNumber
        {
            get;
            set;
        }

        [AccessColumnSource( "Contact" )]
        public virtual string Contact
        {
            get;
            set;
        }

        [AccessColumnSource( "Relationship" )]
        public virtual string Relationship
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactTel" )]
        public virtual string ContactTel
        {
            get;
            set;
        }

        [AccessColumnSource( "DepartmentReference" )]
        public virtual int? DepartmentReference
        {
            get;
            set;
        }

        [AccessColumnSource( "CostCentreReference" )]
        public virtual int? CostCentreReference
        {
            get;
            set;
        }

        [AccessColumnSource( "CCReference" )]
        public virtual string CCReference
        {
            get;
            set;
        }

        [AccessColumnSource( "WorkStartDate" )]
        public virtual DateTime? WorkStartDate
        {
            get;
            set;
        }

        [AccessColumnSource( "WorkEndDate" )]
        public virtual DateTime? WorkEndDate
        {
            get;
            set;
        }

        [AccessColumnSource( "WorkReturnedDate" )]
        public virtual DateTime? WorkReturnedDate
        {
            get;
            set;
        }

        [AccessColumnSource( "DirectorFlag" )]
        public virtual int? DirectorFlag
        {
            get;
            set;
        }

        [AccessColumnSource( "QDPatternStartDate" )]
        public virtual DateTime? QDPatternStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Despite the pairing with NoOfDaysHolAccrued, this column is a date and the other is a
        /// double. They are held and hashed as separate, unrelated values.
        /// </summary>
        [AccessColumnSource( "DaysHolAccruedToDate" )]
        public virtual DateTime? DaysHolAccruedToDate
        {
            get;
            set;
        }

        [AccessColumnSource( "NoOfDaysHolAccrued" )]
        public virtual double? NoOfDaysHolAccrued
        {
            get;
            set;
        }

        [AccessColumnSource( "DirectorStatus" )]
        public virtual short? DirectorStatus
        {
            get;
            set;
        }

        [AccessColumnSource( "Sensitivity" )]
        public virtual short? Sensitivity
        {
            get;
            set;
        }

        [AccessColumnSource( "Analysis1" )]
        public virtual string Analysis1
        {
            get;
            set;
        }

        [AccessColumnSource( "Analysis2" )]
        public virtual string Analysis2
        {
            get;
            set;
        }

        [AccessColumnSource( "Analysis3" )]
        public virtual string Analysis3
        {
            get;
            set;
        }

        [AccessColumnSource( "Analysis4" )]
        public virtual string Analysis4
        {
            get;
            set;
        }

        [AccessColumnSource( "Analysis5" )]
        public virtual string Analysis5
        {
            get;
            set;
        }

        [AccessColumnSource( "DateDirshipBegan" )]
        public virtual DateTime? DateDirshipBegan
        {
            get;
            set;
        }

        [AccessColumnSource( "PayStatus" )]
        public virtual short? PayStatus
        {
            get;
            set;
        }

        [AccessColumnSource( "UseAttachTables" )]
        public virtual int? UseAttachTables
        {
            get;
            set;
        }

        [AccessColumnSource( "BriefNotes" )]
        public virtual string BriefNotes
        {
            get;
            set;
        }

        [AccessColumnSource( "PatternStartDate" )]
        public virtual DateTime? PatternStartDate
        {
            get;
            set;
        }

        [AccessColumnSource( "Deceased" )]
        public virtual string Deceased
        {
            get;
            set;
        }

        /// <summary>
        /// Same one-character minimum as Description and CountryCode; these three are the only
        /// columns in this class that carry a length rule.
        /// </summary>
        [StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
        [AccessColumnSource( "Country" )]
        public virtual string Country
        {
            get;
            set;
        }

        [AccessColumnSource( "MobileTelephone" )]
        public virtual string MobileTelephone
        {
            get;
            set;
        }

        [AccessColumnSource( "Disabled" )]
        public virtual int? Disabled
        {
            get;
            set;
        }

        [AccessColumnSource( "Nationality" )]
        public virtual string Nationality
        {
            get;
            set;
        }

        [AccessColumnSource( "EthnicOrigin" )]
        public virtual string EthnicOrigin
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactAddress1" )]
        public virtual string ContactAddress1
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactAddress2" )]
        public virtual string ContactAddress2
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactAddress3" )]
        public virtual string ContactAddress3
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactAddress4" )]
        public virtual string ContactAddress4
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactAddress5" )]
        public virtual string ContactAddress5
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactPostcode" )]
        public virtual string ContactPostcode
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactMobile" )]
        public virtual string ContactMobile
        {
            get;
            set;
        }

        [AccessColumnSource( "ContactEmail" )]
        public virtual string ContactEmail
        {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so a new record reads false rather than unknown.
        /// </summary>
        [AccessColumnSource( "ContactPermissionConfirmed" )]
        public virtual bool ContactPermissionConfirmed
        {
            get;
            set;
        }

        [AccessColumnSource( "PreviousSurname" )]
        public virtual string PreviousSurname
        {
            get;
            set;
        }

        /// <summary>
        /// Copies every column; the copy gets fresh UID and parent identifiers, so it matches the
        /// source in hash but not in key.
        /// </summary>
        public virtual object Clone()
        {
            // The object initializer runs after the constructor, so every default set there is
            // overwritten by the source value. A null EmployeeReference in the source, for
            // example, replaces the constructor's 0 on the copy.
            ViewVarianceEntity ret = new ViewVarianceEntity
                                     {
                                             EmployeeReference = this.EmployeeReference,
                                             Description = this.Description,
                                             PreviousValue = this.PreviousValue,
                                             CurrentValue = this.CurrentValue,
                                             VarAsAmt = this.VarAsAmt,
                                             VarAsPct = this.VarAsPct,
                                             Surname = this.Surname,
                                             Forename = this.Forename,
                                             Title = this.Title,
                                             Initials = this.Initials,
                                             Address1 = this.Address1,
                                             Address2 = this.Address2,
                                             Address3 = this.Address3,
                                             Address4 = this.Address4,
                                             Address5 = this.Address5,
                                             Postcode = this.Postcode,
                                             CountryCode = this.CountryCode,
                                             EmailAddress = this.EmailAddress,
                                             Telephone = this.Telephone,
                                             Gender = this.Gender,
                                             MaritalStatus = this.MaritalStatus,
                                             DateOfBirth = this.DateOfBirth,
                                             NINumber = this.NINumber,
                                             OnHoldFlag = this.OnHoldFlag,
                                             WorksNumber = this.WorksNumber,
                                             Contact = this.Contact,
                                             Relationship = this.Relationship,
                                             ContactTel = this.ContactTel,
                                             DepartmentReference = this.DepartmentReference,
                                             CostCentreReference = this.CostCentreReference,
                                             CCReference = this.CCReference,
                                             WorkStartDate = this.WorkStartDate,
                                             WorkEndDate = this.WorkEndDate,
                                             WorkReturnedDate = this.WorkReturnedDate,
                                             DirectorFlag = this.DirectorFlag,
                                             QDPatternStartDate = this.QDPatternStartDate,
                                             DaysHolAccruedToDate = this.DaysHolAccruedToDate,
                                             NoOfDaysHolAccrued = this.NoOfDaysHolAccrued,
                                             DirectorStatus = this.DirectorStatus,
                                             Sensitivity = this.Sensitivity,
                                             Analysis1 = this.Analysis1,
                                             Analysis2 = this.Analysis2,
                                             Analysis3 = this.Analysis3,
                                             Analysis4 = this.Analysis4,
                                             Analysis5 = this.Analysis5,
                                             DateDirshipBegan = this.DateDirshipBegan,
                                             PayStatus = this.PayStatus,
                                             UseAttachTables = this.UseAttachTables,
                                             BriefNotes = this.BriefNotes,
                                             PatternStartDate = this.PatternStartDate,
                                             Deceased = this.Deceased,
                                             Country = this.Country,
                                             MobileTelephone = this.MobileTelephone,
                                             Disabled = this.Disabled,
                                             Nationality = this.Nationality,
                                             EthnicOrigin = this.EthnicOrigin,
                                             ContactAddress1 = this.ContactAddress1,
                                             ContactAddress2 = this.ContactAddress2,
                                             ContactAddress3 = this.ContactAddress3,
                                             ContactAddress4 = this.ContactAddress4,
                                             ContactAddress5 = this.ContactAddress5,
                                             ContactPostcode = this.ContactPostcode,
                                             ContactMobile = this.ContactMobile,
                                             ContactEmail = this.ContactEmail,
                                             ContactPermissionConfirmed = this.ContactPermissionConfirmed,
                                             PreviousSurname = this.PreviousSurname
                                     };
            // The copy is a new object with its own UID of Reference 0, not the source's key. A
            // caller that needs the key must copy UID separately.
            return ret;
        }

        /// <summary>
        /// Yields the UID error first, then the attribute checks from the shared validator, lazily
        /// as the caller enumerates.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate( IEntityValidationContext validationContext )
        {
            // Reads the virtual property rather than the field, so a subclass that overrides UID
            // decides what counts as missing.
            if ( this.UID == null )
            {
                // The UID passed in is the null just tested, and Parent is still the constructor's
                // company identifier, so the result names the missing key alongside its owner.
                yield return new ValidationResult( "This entity must have a UID.", "UID", this.UID, this.Parent );
            }

            // Because this method is an iterator, the shared validator runs only when enumeration
            // reaches this point. Enumerating the result twice runs it twice.
            foreach ( IValidationResult res in EntityValidator.Validate( this, validationContext ) )
            {
                yield return res;
            }
        }

        /// <summary>
        /// Every column is folded in, in declaration order; a column added to the class must be
        /// added here and to Clone as well, or copies and hashes drift apart.
        /// </summary>
        public override int GetHashCode()
        {
            // UID and Parent are not folded in, and the class does not override Equals. Two clones
            // therefore share a hash but remain unequal under the reference equality inherited
            // from object.
            int hashCode = 37;

            // Each call receives hashCode by ref and updates it in place, so every call starts
            // from the result of the ones before it.
            Entity.Hash( ref hashCode,  this.EmployeeReference );
            Entity.Hash( ref hashCode,  this.Description );
            Entity.Hash( ref hashCode,  this.PreviousValue );
            Entity.Hash( ref hashCode,  this.CurrentValue );
            Entity.Hash( ref hashCode,  this.VarAsAmt );
            Entity.Hash( ref hashCode,  this.VarAsPct );
            Entity.Hash( ref hashCode,  this.Surname );
            Entity.Hash( ref hashCode,  this.Forename );
            Entity.Hash( ref hashCode,  this.Title );
            Entity.Hash( ref hashCode,  this.Initials );
            Entity.Hash( ref hashCode,  this.Address1 );
            Entity.Hash( ref hashCode,  this.Address2 );
            Entity.Hash( ref hashCode,  this.Address3 );
            Entity.Hash( ref hashCode,  this.Address4 );
            Entity.Hash( ref hashCode,  this.Address5 );
            Entity.Hash( ref hashCode,  this.Postcode );
            Entity.Hash( ref hashCode,  this.CountryCode );
            Entity.Hash( ref hashCode,  this.EmailAddress );
            Entity.Hash( ref hashCode,  this.Telephone );
            Entity.Hash( ref hashCode,  this.Gender );
            Entity.Hash( ref hashCode,  this.MaritalStatus );
            // Nullable values are passed as objects; a null date reaches Entity.Hash as null
            // rather than as a default DateTime.
            Entity.Hash( ref hashCode,  this.DateOfBirth );
            Entity.Hash( ref hashCode,  this.NINumber );
            Entity.Hash( ref hashCode,  this.OnHoldFlag );
            Entity.Hash( ref hashCode,  this.WorksNumber );
            Entity.Hash( ref hashCode,  this.Contact );
            Entity.Hash( ref hashCode,  this.Relationship );
            Entity.Hash( ref hashCode,  this.ContactTel );
            Entity.Hash( ref hashCode,  this.DepartmentReference );
            Entity.Hash( ref hashCode,  this.CostCentreReference );
            Entity.Hash( ref hashCode,  this.CCReference );
            Entity.Hash( ref hashCode,  this.WorkStartDate );
            Entity.Hash( ref hashCode,  this.WorkEndDate );
            Entity.Hash( ref hashCode,  this.WorkReturnedDate );
            Entity.Hash( ref hashCode,  this.DirectorFlag );
            Entity.Hash( ref hashCode,  this.QDPatternStartDate );
            Entity.Hash( ref hashCode,  this.DaysHolAccruedToDate );
            Entity.Hash( ref hashCode,  this.NoOfDaysHolAccrued );
            Entity.Hash( ref hashCode,  this.DirectorStatus );
            Entity.Hash( ref hashCode,  this.Sensitivity );
            Entity.Hash( ref hashCode,  this.Analysis1 );
            Entity.Hash( ref hashCode,  this.Analysis2 );
            Entity.Hash( ref hashCode,  this.Analysis3 );
            Entity.Hash( ref hashCode,  this.Analysis4 );
            Entity.Hash( ref hashCode,  this.Analysis5 );
            Entity.Hash( ref hashCode,  this.DateDirshipBegan );
            Entity.Hash( ref hashCode,  this.PayStatus );
            Entity.Hash( ref hashCode,  this.UseAttachTables );
            Entity.Hash( ref hashCode,  this.BriefNotes );
            Entity.Hash( ref hashCode,  this.PatternStartDate );
            Entity.Hash( ref hashCode,  this.Deceased );
            Entity.Hash( ref hashCode,  this.Country );
            Entity.Hash( ref hashCode,  this.MobileTelephone );
            Entity.Hash( ref hashCode,  this.Disabled );
            Entity.Hash( ref hashCode,  this.Nationality );
            Entity.Hash( ref hashCode,  this.EthnicOrigin );
            Entity.Hash( ref hashCode,  this.ContactAddress1 );
            Entity.Hash( ref hashCode,  this.ContactAddress2 );
            Entity.Hash( ref hashCode,  this.ContactAddress3 );
            Entity.Hash( ref hashCode,  this.ContactAddress4 );
            Entity.Hash( ref hashCode,  this.ContactAddress5 );
            Entity.Hash( ref hashCode,  this.ContactPostcode );
            Entity.Hash( ref hashCode,  this.ContactMobile );
            Entity.Hash( ref hashCode,  this.ContactEmail );
            // The only non-nullable bool in the list, so it always contributes a value, false on a
            // new record.
            Entity.Hash( ref hashCode,  this.ContactPermissionConfirmed );
            Entity.Hash( ref hashCode,  this.PreviousSurname );

            return hashCode;
        }
    }

    /// <summary>
    /// Identifies a variance row by Reference alone.
    /// </summary>
    public class ViewVarianceIdentifier : IParentIdentifier
    {
        /// <summary>
        /// Not used by GetHashCode or Equals, so two identifiers that differ only in ProjectionType
        /// count as the same key.
        /// </summary>
        public string ProjectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Likewise ignored by equality and hashing, and not copied by Clone.
        /// </summary>
        public int ConcurrencyToken
        {
            get;
            set;
        }

        /// <summary>
        /// The only key column. An int defaults to 0, so any two freshly built identifiers are
        /// equal until Reference is set.
        /// </summary>
        [AccessColumnSource( "Reference" )]
        public int Reference
        {
            get;
            set;
        }

        /// <summary>
        /// Always reads -1 and ignores writes.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return -1;
            }
            // Any value assigned is discarded, so a later read still returns -1.
            set
            {             }
        }

        /// <summary>
        /// Only Reference is copied; ProjectionType and ConcurrencyToken start empty on the copy.
        /// </summary>
        public virtual object Clone()
        {
            // Copies Reference in the initializer. For example, cloning an identifier with
            // Reference 12 and ConcurrencyToken 3 gives Reference 12 and ConcurrencyToken 0, and
            // the two still compare equal.
            ViewVarianceIdentifier ret = new ViewVarianceIdentifier
                                        {
                                                Reference = this.Reference
                                        };
            return ret;
        }
        /// <summary>
        /// Hashes only Reference so that it agrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same seed as the entity's hash, then folds in the single key value.
            int hashCode = 37;

            // Reference is an int and is boxed for the call. Equal references give equal hashes,
            // which is what Equals needs.
            Entity.Hash( ref hashCode,  this.Reference );

            return hashCode;
        }

        private int Hash( object obj )
        {
            if ( obj == null )
            {
                return 0;
            }
            return obj.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if ( obj == null )
            {
                return false;
            }

            // The as operator yields null instead of throwing for another type, so the check below
            // covers both null and a type mismatch.
            ViewVarianceIdentifier id = obj as ViewVarianceIdentifier;

            if ( id == null )
            {
                return false;
            }
            // Reference 7 against Reference 7 passes here whatever the two ProjectionType values
            // are, and Reference 7 against Reference 8 returns false.
            if ( this.Reference != id.Reference )
            {
                return false;
            }

            return true;
        }
    }

}

/*
 * Describes one record of the view_pendingschemedetails source with an identifier keyed on
 * Reference and a partial entity. The entity pairs that identifier with a CompanyIdentifier parent
 * and holds pension contribution values. Its first part supplies the identity and validation
 * members of IDomainEntity. The second part sets defaults and lists the column-tagged properties,
 * with Clone and a field-based hash. The last part attaches the table name and an empty metadata
 * class. Validation runs lazily, checking the UID before deferring to EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class ViewPendingSchemeDetailsIdentifier: IParentIdentifier
    {
        public string ProjectionType
        {
            get;
            set;
        }
        
        public Int32 ConcurrencyToken
        {
            get;
            set;
        }
        
        [AccessColumnSourceAttribute("Reference")]
        public Int32 Reference { get; set; }
        
        public Int32 AutoNumber { get { return -1; } set {} }
        
        public virtual Object Clone()
        {
            return new ViewPendingSchemeDetailsIdentifier
            {
                Reference = this.Reference
            };
        }
        
        /// <summary>
        /// Starts from 37 and passes the running value by reference to Entity.Hash for Reference,
        /// the only field Equals compares, so equal keys get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.Reference);
            return hash;
        }
        
        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
        
            return obj.GetHashCode();
        }
        
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
        
            ViewPendingSchemeDetailsIdentifier instance = obj as ViewPendingSchemeDetailsIdentifier;
        
            if (instance == null)
                return false;
        
            if (Reference != instance.Reference)
                return false;
            
            return true;
        }
    }
    
    public partial class ViewPendingSchemeDetailsEntity: IDomainEntity
    {
        /// <summary>
        /// Both fields start populated, so UID and Parent are non-null on a new entity until UID is
        /// assigned null.
        /// </summary>
        private ViewPendingSchemeDetailsIdentifier uid = new ViewPendingSchemeDetailsIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();
        
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            // The cast lets null through, leaving UID null, but throws InvalidCastException for
            // any IIdentifier of another type.
            set
            {
                this.uid = (ViewPendingSchemeDetailsIdentifier)value;
            }
        }
    
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            // The assigned value is not stored: the setter only recreates uid if it is null, and
            // the parent field keeps the CompanyIdentifier created with the entity.
            set
            {
                if (this.uid == null)
                    this.uid = new ViewPendingSchemeDetailsIdentifier();
            }
        }
    
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }
    
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewPendingSchemeDetailsIdentifier);
            }
        }
    
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }
        
        /// <summary>
        /// As an iterator this runs nothing until enumerated; a null UID yields its own result
        /// first, then every result from EntityValidator follows, so a missing UID does not stop
        /// the other checks.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            
            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
    
    public partial class ViewPendingSchemeDetailsEntity
    {
        /// <summary>
        /// Numeric amounts start at zero and both flag strings at Fixed Amount; Earnings is not set
        /// here and so starts as null.
        /// </summary>
        public ViewPendingSchemeDetailsEntity()
        {
                this.PensionReference = ((short)0);
                this.EmployerPercFixFlag = "Fixed Amount";
                this.EmployerPercFix = ((double)0);
                this.EmployeePercFixFlag = "Fixed Amount";
                this.EmployeePercFix = ((double)0);
                this.UseQualifyingEarnings = false;
                this.QualifyingEarnings = ((double)0);
                this.Pensionable = ((double)0);
        }
        
        [AccessColumnSourceAttribute("PensionReference")]
        public virtual short PensionReference { get; set; }
        
        /// <summary>
        /// Declares a minimum length of one character, and the constructor default keeps a new
        /// instance non-empty.
        /// </summary>
        [AccessColumnSourceAttribute("EmployerPercFixFlag")]
        [StringLength(-1, MinimumLength=1, ErrorMessage="")]
        public virtual string EmployerPercFixFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployerPercFix")]
        public virtual Nullable<double> EmployerPercFix { get; set; }
        
        [AccessColumnSourceAttribute("EmployeePercFixFlag")]
        [StringLength(-1, MinimumLength=1, ErrorMessage="")]
        public virtual string EmployeePercFixFlag { get; set; }
        
        [AccessColumnSourceAttribute("EmployeePercFix")]
        public virtual Nullable<double> EmployeePercFix { get; set; }
        
        [AccessColumnSourceAttribute("UseQualifyingEarnings")]
        public virtual bool UseQualifyingEarnings { get; set; }
        
        [AccessColumnSourceAttribute("QualifyingEarnings")]
        public virtual Nullable<double> QualifyingEarnings { get; set; }
        
        [AccessColumnSourceAttribute("Pensionable")]
        public virtual Nullable<double> Pensionable { get; set; }
        
        [AccessColumnSourceAttribute("Earnings")]
        public virtual Nullable<double> Earnings { get; set; }
        
        /// <summary>
        /// Copies only the column properties; the copy gets fresh uid and parent instances from its
        /// field initializers rather than this entity's Reference.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewPendingSchemeDetailsEntity
            {
                PensionReference = this.PensionReference, 
                EmployerPercFixFlag = this.EmployerPercFixFlag, 
                EmployerPercFix = this.EmployerPercFix, 
                EmployeePercFixFlag = this.EmployeePercFixFlag, 
                EmployeePercFix = this.EmployeePercFix, 
                UseQualifyingEarnings = this.UseQualifyingEarnings, 
                QualifyingEarnings = this.QualifyingEarnings, 
                Pensionable = this.Pensionable, 
                Earnings = this.Earnings
            };
        }
        
        /// <summary>
        /// Folds each of the nine column properties into the accumulator in declaration order,
        /// starting from 37; uid and parent take no part.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.PensionReference);
            Entity.Hash(ref hash, this.EmployerPercFixFlag);
            Entity.Hash(ref hash, this.EmployerPercFix);
            Entity.Hash(ref hash, this.EmployeePercFixFlag);
            Entity.Hash(ref hash, this.EmployeePercFix);
            Entity.Hash(ref hash, this.UseQualifyingEarnings);
            Entity.Hash(ref hash, this.QualifyingEarnings);
            Entity.Hash(ref hash, this.Pensionable);
            Entity.Hash(ref hash, this.Earnings);
            return hash;
        }
    }
    
    /// <summary>
    /// Has no members, so pointing MetadataTypeAttribute at it adds no extra attributes to the
    /// entity's properties.
    /// </summary>
    public class ViewPendingSchemeDetailsEntityMetadata
    {
        public ViewPendingSchemeDetailsEntityMetadata()
        {
        }
    }
    
    [MetadataTypeAttribute(typeof(ViewPendingSchemeDetailsEntityMetadata))]
    [AccessTableSourceAttribute("view_pendingschemedetails")]
    public partial class ViewPendingSchemeDetailsEntity
    {
    }
}

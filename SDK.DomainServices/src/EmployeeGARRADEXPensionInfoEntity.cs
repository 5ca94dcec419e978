/*
 * Holds one employee's GARRADEX pension details as an entity keyed by an
 * EmployeeGARRADEXPensionInfoIdentifier. The key's Reference also serves as the link to the owning
 * employee. Parent keeps no link of its own: reads copy the key's Reference into a cached
 * EmployeeIdentifier, and writes copy the given parent's Reference into the key. Validate is a
 * lazy iterator that reports a missing key and then hands over to EntityValidator. Clone and
 * GetHashCode both work over the same twelve pension fields and leave out the key, AccessLevel and
 * PaymentPeriod.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty class named by the MetadataType attribute below; it adds no members.
    /// </summary>
    public class EmployeeGARRADEXPensionInfoEntityMetadata
    {
    }

    [MetadataType(typeof(EmployeeGARRADEXPensionInfoEntityMetadata))]
    [AccessTableSource("sgtbl_EmployeeGARRADEXPensionInfo")]
    public class EmployeeGARRADEXPensionInfoEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        /// <summary>
        /// The key starts as a fresh identifier with Reference 0, so UID is non-null on a new
        /// entity until a caller assigns null.
        /// </summary>
        private EmployeeGARRADEXPensionInfoIdentifier uid = new EmployeeGARRADEXPensionInfoIdentifier();
        /// <summary>
        /// Cached object handed out by the Parent getter; its Reference is overwritten from uid on
        /// each read while uid is non-null.
        /// </summary>
        private EmployeeIdentifier parent = new EmployeeIdentifier();
        #region IEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The direct cast means any IIdentifier other than
            // EmployeeGARRADEXPensionInfoIdentifier raises InvalidCastException; null passes
            // through and leaves the entity without a key.
            set { this.uid = (EmployeeGARRADEXPensionInfoIdentifier)value; }
        }

        #endregion IEntity Members

        #region IDomainEntity Members

        public virtual IParentIdentifier Parent
        {
            get
            {
                // When uid is null, the cached parent keeps whatever Reference it last had instead
                // of being reset.
                if(uid != null)
                    this.parent.Reference = uid.Reference;

                return this.parent;
            }
            set
            {
                // Recreating the key here lets a parent be attached even after UID was set to
                // null.
                if(this.uid == null)
                    this.uid = new EmployeeGARRADEXPensionInfoIdentifier();

                // A non-null value must be an EmployeeIdentifier; null sets Reference to 0. For
                // example, assigning a parent with Reference 42 makes both UID and the next Parent
                // read carry 42.
                this.uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
            }
        }

        /// <summary>
        /// Reported as true whatever the key holds, even when Reference is 0.
        /// </summary>
        public virtual bool HasParent { get { return true; } }

        #endregion IDomainEntity Members

        public virtual Type IdentityType { get { return typeof(EmployeeGARRADEXPensionInfoIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(EmployeeIdentifier); } }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // The iterator is lazy, so this check runs only when the results are enumerated; a
            // missing key is reported and validation still goes on to EntityValidator.
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent) ;
            }   

            // Employee [OfficerOrPractitioner],[CapacityCode],[ContractedHours],[WTE],[HourlyRate],[OfficerSalary],
            //[AnnualisedSalary],[SDNumber],[EmploymentType],[OfficerSalaryAdjustment],[TierNumber],[ContributionBasedOn]

            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
        
        public EmployeeGARRADEXPensionInfoEntity()
        {
            this.ContributionBasedOn = (ContributionBasedOn);
        }
        
        #region IDomainEntityAccessLevel Members

        public virtual short? AccessLevel { get; set; }

        #endregion IDomainEntityAccessLevel Members

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("OfficerOrPractitioner")]
        public virtual JobFamily OfficerOrPractitioner { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("CapacityCode")]
        public virtual CapacityCode CapacityCode { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("ContractedHours")]
        public virtual Double? ContractedHours { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("WTE")]
        public virtual Double? WTE { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("HourlyRate")]
        public virtual Double? HourlyRate { get; set; }
        /// <summary>
        /// Unlike the other pension fields, OfficerSalary carries no Audit attribute.
        /// </summary>
        [AccessColumnSource("OfficerSalary")]
        public virtual Double? OfficerSalary { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("AnnualisedSalary")]
        public virtual Double? AnnualisedSalary { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("SDNumber")]
        public virtual string SDNumber { get; set; }
        /// <summary>
        /// The property name differs from its column string, EmploymentType.
        /// </summary>
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("EmploymentType")]
        public virtual GARRADEXEmploymentType GARRADEXEmploymentType { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("OfficerSalaryAdjustment")]
        public virtual Double? OfficerSalaryAdjustment { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("TierNumber")]
        public virtual Int16? TierNumber { get; set; }
        [Audit(AuditAreas.GARRADEXPensionInfo, AuditableField = true)]
        [AccessColumnSource("ContributionBasedOn")]
        public virtual ContributionBasedOn ContributionBasedOn { get; set; }

        /// <summary>
        /// The clone gets a fresh key from the field initializer and default AccessLevel and
        /// PaymentPeriod; only the twelve pension fields are copied across.
        /// </summary>
        public virtual object Clone()
        {
            EmployeeGARRADEXPensionInfoEntity clone = new EmployeeGARRADEXPensionInfoEntity();
            clone.OfficerOrPractitioner = this.OfficerOrPractitioner;
            clone.CapacityCode = this.CapacityCode;
            clone.ContractedHours = this.ContractedHours;
            clone.WTE = this.WTE;
            clone.HourlyRate = this.HourlyRate;
            clone.OfficerSalary = this.OfficerSalary;
            clone.AnnualisedSalary = this.AnnualisedSalary;
            clone.SDNumber = this.SDNumber;
            clone.GARRADEXEmploymentType = this.GARRADEXEmploymentType;
            clone.OfficerSalaryAdjustment = this.OfficerSalaryAdjustment;
            clone.TierNumber = this.TierNumber;
            clone.ContributionBasedOn = this.ContributionBasedOn;

            return clone;
        }

        /// <summary>
        /// Seeds with 37 and folds in the same twelve fields Clone copies, so a clone hashes like
        /// its source; the key, AccessLevel and PaymentPeriod do not affect the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.OfficerOrPractitioner);
            Entity.Hash(ref hash, this.CapacityCode);
            Entity.Hash(ref hash, this.ContractedHours);
            Entity.Hash(ref hash, this.WTE);
            Entity.Hash(ref hash, this.HourlyRate);
            Entity.Hash(ref hash, this.OfficerSalary);
            Entity.Hash(ref hash, this.AnnualisedSalary);
            Entity.Hash(ref hash, this.SDNumber);
            Entity.Hash(ref hash, this.GARRADEXEmploymentType);
            Entity.Hash(ref hash, this.OfficerSalaryAdjustment);
            Entity.Hash(ref hash, this.TierNumber);
            Entity.Hash(ref hash, this.ContributionBasedOn);
            return hash;
        }
    }
}

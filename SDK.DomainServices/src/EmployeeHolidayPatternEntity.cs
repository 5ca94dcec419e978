/*
 * Holds an employee's holiday pattern string as an entity keyed by
 * EmployeeHolidayPatternIdentifier. In that key, Reference links to the employee and PriorityOrder
 * is a further key part. Parent reads and writes go through the key's Reference. Validate checks
 * the key's PriorityOrder and the pattern before calling EntityValidator. The constructor's
 * default pattern lets a new entity pass the pattern checks.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class EmployeeHolidayPatternEntityMetadata
    {
    }

    [MetadataType(typeof(EmployeeHolidayPatternEntityMetadata))]
    [AccessTableSource("sgtbl_EmployeeHolQDPatt")]
    public class EmployeeHolidayPatternEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        /// <summary>
        /// A new key has PriorityOrder 0, which fails the minimum-of-1 check in Validate until a
        /// caller sets it.
        /// </summary>
        private EmployeeHolidayPatternIdentifier uid = new EmployeeHolidayPatternIdentifier();
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        #region IEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (EmployeeHolidayPatternIdentifier)value; }
        }

        #endregion IEntity Members

        #region IDomainEntity Members

        public virtual IParentIdentifier Parent
        {
            get
            {
                if (uid != null)
                    this.parent.Reference = uid.Reference;

                return this.parent;
            }
            set
            {
                if (this.uid == null)
                    this.uid = new EmployeeHolidayPatternIdentifier();

                // A non-null value must be an EmployeeIdentifier; null resets Reference to 0
                // without touching PriorityOrder.
                this.uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
            }
        }

        public virtual bool HasParent { get { return true; } }

        #endregion IDomainEntity Members

        public virtual Type IdentityType { get { return typeof(EmployeeHolidayPatternIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(EmployeeIdentifier); } }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent) ;
            }   

            // Employee[Accesslevel], [PriorityOrder], [SunToSatPattern]

            if (validationContext.ShouldValidate("(UID as EmployeeHolidayPatternIdentifier).PriorityOrder"))
            {
                // The ShouldValidate key is the literal expression string, while the result
                // reports field PriorityOrder. A fresh key with 0 yields one minimum-value result;
                // 1 or more yields none.
                if ((UID != null) && ((this.UID as EmployeeHolidayPatternIdentifier).PriorityOrder < 1))
                {
                    yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 1), "PriorityOrder", this.UID, this.Parent);
                }
            }

            if(validationContext.ShouldValidate("SundayToSaturdayPattern"))
            {
                // Null and empty are tested separately, so at most one of these two results
                // appears for the pattern.
                if(SundayToSaturdayPattern == null)
                {
                    yield return new ValidationResult("This field cannot be null.", "SundayToSaturdayPattern", this.UID, this.Parent);
                }
                if(SundayToSaturdayPattern != null)
                {
                    if (SundayToSaturdayPattern == String.Empty)
                    {
                        yield return new ValidationResult("This field cannot be empty.", "SundayToSaturdayPattern", this.UID, this.Parent);
                    }
                }
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        /// <summary>
        /// A seven-character default means a new entity passes both pattern checks without further
        /// setup.
        /// </summary>
        public EmployeeHolidayPatternEntity()
        {
            SundayToSaturdayPattern = "NQQQQQN";
        }

        #region IDomainEntityAccessLevel Members

        public virtual short? AccessLevel { get; set; }

        #endregion IDomainEntityAccessLevel Members

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SunToSatPattern")]
        public virtual string SundayToSaturdayPattern { get; set; }

        /// <summary>
        /// Only the pattern is copied; the clone's key is new, so its PriorityOrder and Reference
        /// are 0.
        /// </summary>
        public virtual object Clone()
        {
            EmployeeHolidayPatternEntity clone = new EmployeeHolidayPatternEntity();
            clone.SundayToSaturdayPattern = this.SundayToSaturdayPattern;

            return clone;
        }

        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, this.SundayToSaturdayPattern);
            return hash;
        }
    }
}

/*
 * Represents a company-owned override of auto-enrolment settings. Its identity is the pair of
 * Reference and GroupEmployeesByOverride held in an AutoEnrolmentSettingsOverrideIdentifier, under
 * a CompanyIdentifier parent. Its only data value is the nullable SchemeReference, which alone
 * feeds Clone and GetHashCode. No constructor is declared, so SchemeReference starts null.
 * Validate reports a missing identifier and then defers to EntityValidator.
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
    public class AutoEnrolmentSettingsOverrideEntityMetadata
    {

        public AutoEnrolmentSettingsOverrideEntityMetadata()
        {
        }

    }
    /// <summary>
    /// AutoEnrolmentSettingsOverrideEntity.
    /// </summary>
    [AccessTableSource("sgtbl_AutoEnrolmentSettingsOverrides")]
    [MetadataType(typeof(AutoEnrolmentSettingsOverrideEntityMetadata))]
    public partial class AutoEnrolmentSettingsOverrideEntity : SDK.DomainServices.Interfaces.IDomainEntity
    {
        /// <summary>
        /// A fresh identifier per instance, with Reference at zero and the grouping option at its
        /// zero value until the caller sets them.
        /// </summary>
        private AutoEnrolmentSettingsOverrideIdentifier uid = new AutoEnrolmentSettingsOverrideIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Identity.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                // The cast accepts only AutoEnrolmentSettingsOverrideIdentifier or a derived type
                // and throws InvalidCastException for any other IIdentifier; null is stored as is.
                uid = (AutoEnrolmentSettingsOverrideIdentifier)value;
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
                    uid = new AutoEnrolmentSettingsOverrideIdentifier();
                }
            }
        }

        /// <summary>
        /// HasParent.
        /// </summary>
        public virtual bool HasParent
        {
            // Always true; the owner is always a company, as ParentIdentityType states.
            get { return true; }
        }

        /// <summary>
        /// IdentityType.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(AutoEnrolmentSettingsOverrideIdentifier); }
        }

        /// <summary>
        /// ParentIdentityType.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// SchemeReference.
        /// </summary>
        [AccessColumnSource("SchemeReference")]
        public virtual System.Nullable<System.Int32> SchemeReference { get; set; }

        #region Clone
        /// <summary>
        /// The copy receives only SchemeReference. It keeps its own newly created identifier, so
        /// the Reference and grouping key of the source are not carried over.
        /// </summary>
        public virtual object Clone()
        {
            var copy = new AutoEnrolmentSettingsOverrideEntity
            {
				          						SchemeReference = this.SchemeReference,

            };
            return copy;
        }
        #endregion

        #region Equality Test
        public override int GetHashCode()
        {
            // Only SchemeReference is folded into the seed; entities with different keys but the
            // same scheme give the same hash.
            int hash = 37;
            Entity.Hash(ref hash, SchemeReference);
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
            // A null UID is possible only after null was assigned to UID or in an override. The
            // result is yielded lazily, and the shared validation still runs afterwards.
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
}

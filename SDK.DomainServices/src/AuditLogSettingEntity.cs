/*
 * Holds one nullable Enabled flag, keyed by an AuditLogSettingIdentifier that carries an
 * AuditArea. Parent returns a fixed CompanyIdentifier, and its setter only makes sure a uid
 * exists. Validate reports a null UID and then passes on EntityValidator's results.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    [AccessTableSource("sgtbl_AuditLogSettings")]
    [MetadataType(typeof(AuditLogSettingEntityMetadata))]
    public class AuditLogSettingEntity : IDomainEntity
    {
        private AuditLogSettingIdentifier uid = new AuditLogSettingIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // Other IIdentifier types throw InvalidCastException; null is stored and then flagged
            // by Validate.
            set { this.uid = (AuditLogSettingIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            // The setter ignores its value, so this always returns the same CompanyIdentifier that
            // was created with the entity.
            get { return this.parent; }

            // This is okay to do because there's nothing else in AuditLogSetting that contributes to the Parent.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new AuditLogSettingIdentifier();
                }
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(AuditLogSettingIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Now call the auto-generated validation to validate any other business rules that have been specified on the entity.
            foreach (ValidationResult autoValidationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return autoValidationResult;
            }
        }

        /// <summary>
        /// Leaves Enabled null, so a new setting is neither true nor false until it is assigned.
        /// </summary>
        public AuditLogSettingEntity()
        {
        }

        [AccessColumnSource("Enabled")]
        public virtual bool? Enabled { get; set; }

        /// <summary>
        /// Copies Enabled only; the clone gets a new identifier with a default AuditArea.
        /// </summary>
        public virtual object Clone()
        {
            return new AuditLogSettingEntity()
            {
                Enabled = this.Enabled,
            };
        }

        /// <summary>
        /// Only Enabled contributes, so two settings for different areas with the same flag hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.Enabled);

            return hash;
        }
    }
}

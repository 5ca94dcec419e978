/*
 * Maps one pension tier row to an entity whose key lives in a separate identifier made of tier
 * number, band start, valid-from date and contribution basis, with a company identifier as parent.
 * The entity holds the band end, three contribution rates and a sequence number. Validate checks
 * only that a UID is present before passing through the EntityValidator.Validate results. Clone
 * and GetHashCode use only the entity's five columns, while identifier equality and hashing use
 * all four key fields.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace SDK.DomainServices
{
    public class GARRADEXPensionsTierEntityMetadata
    {
    }

    /// <summary>
    /// The table attribute names sgtbl_GARRADEXPensionsTiers; the key columns are declared on the
    /// identifier and the value columns on the entity.
    /// </summary>
    [AccessTableSource("sgtbl_GARRADEXPensionsTiers")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(GARRADEXPensionsTierEntityMetadata))]
    public class GARRADEXPensionsTierEntity : IDomainEntity
    {
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws for any identifier that is not a GARRADEXPensionsTierIdentifier;
            // null passes through and makes the UID check in Validate fail.
            set { this.uid = (GARRADEXPensionsTierIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new GARRADEXPensionsTierIdentifier(); } }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(GARRADEXPensionsTierIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Lazy like any iterator: the UID check runs on first enumeration, and no field of this
        /// entity has its own check here.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(
            IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult(
                    "This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        /// <summary>
        /// Starts non-null, so a new entity passes the UID check with all four key fields at their
        /// defaults, such as TierNumber 0 and ValidFrom DateTime.MinValue.
        /// </summary>
        private GARRADEXPensionsTierIdentifier uid = new GARRADEXPensionsTierIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Only three values are set; EmployerContributionRate and MedicalSchoolContributionRate
        /// keep the double default of 0, so every numeric column starts at zero.
        /// </summary>
        public GARRADEXPensionsTierEntity()
        {
            this.BandTo = 0;
            this.EmployeeContributionRate = 0;
            this.SequenceID = 0;
        }

        [AccessColumnSource("BandTo")]
        public virtual double BandTo { get; set; }

        /// <summary>
        /// The only nullable rate, so an employee rate can be absent while the other two always
        /// hold a number.
        /// </summary>
        [AccessColumnSource("EmployeeContributionRate")]
        public virtual double? EmployeeContributionRate { get; set; }

        [AccessColumnSource("EmployerContributionRate")]
        public virtual double EmployerContributionRate { get; set; }

        [AccessColumnSource("MedicalSchoolContributionRate")]
        public virtual double MedicalSchoolContributionRate { get; set; }

        [AccessColumnSource("SequenceID")]
        public virtual int SequenceID { get; set; }

        /// <summary>
        /// Copies the five value columns; the copy's UID and Parent come from its own field
        /// initialisers, not from this instance.
        /// </summary>
        public virtual object Clone()
        {
            return new GARRADEXPensionsTierEntity
            {
                 BandTo = this.BandTo,
                 EmployeeContributionRate = this.EmployeeContributionRate,
                 EmployerContributionRate = this.EmployerContributionRate,
                 MedicalSchoolContributionRate = this.MedicalSchoolContributionRate,
                 SequenceID = this.SequenceID,
            };
        }

        /// <summary>
        /// Starts at 37 and folds each value column through Entity.Hash by reference. The key
        /// fields are left out, so tiers that differ only by key hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, this.BandTo);
            Entity.Hash(ref hash, this.EmployeeContributionRate);
            Entity.Hash(ref hash, this.EmployerContributionRate);
            Entity.Hash(ref hash, this.MedicalSchoolContributionRate);
            Entity.Hash(ref hash, this.SequenceID);

            return hash;
        }
    }

    /// <summary>
    /// Identity for a tier: Clone, GetHashCode and Equals each use TierNumber, BandFrom, ValidFrom
    /// and ContributionBasedOn, and ignore ProjectionType and ConcurrencyToken.
    /// </summary>
    public class GARRADEXPensionsTierIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("TierNumber")]
        public int TierNumber { get; set; }

        [AccessColumnSource("BandFrom")]
        public double BandFrom { get; set; }

        [AccessColumnSource("ValidFrom")]
        public DateTime ValidFrom { get; set; }

        [AccessColumnSource("ContributionBasedOn")]
        public ContributionBasedOn ContributionBasedOn { get; set; }

        /// <summary>
        /// Always returns -1, and any assignment is discarded.
        /// </summary>
        public int AutoNumber { get { return -1; } set { } }

        public virtual object Clone()
        {
            var instance = new GARRADEXPensionsTierIdentifier();

            instance.TierNumber = this.TierNumber;
            instance.BandFrom = this.BandFrom;
            instance.ValidFrom = this.ValidFrom;
            instance.ContributionBasedOn = this.ContributionBasedOn;

            return instance;
        }

        /// <summary>
        /// Hashes the same four fields that Equals compares, so equal identifiers get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;

            // Hash key fields and auto numbers.
            Entity.Hash(ref hashCode, this.TierNumber);
            Entity.Hash(ref hashCode, this.BandFrom);
            Entity.Hash(ref hashCode, this.ValidFrom);
            Entity.Hash(ref hashCode, this.ContributionBasedOn);

            return hashCode;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// Fields are compared in declaration order, and the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // If nothing is passed then they can't be equal.
            if (obj == null)
            {
                return false;
            }

            // Should the instance passed not be recognisable then they're not equal.
            var other = obj as GARRADEXPensionsTierIdentifier;
            if (other == null)
            {
                return false;
            }

            // Test primary key equality.
            if (this.TierNumber != other.TierNumber)
            {
                return false;
            }
            // BandFrom is a double compared with exact inequality, so 1000.0 and 1000.0000001 are
            // different keys.
            if (this.BandFrom != other.BandFrom)
            {
                return false;
            }
            // DateTime comparison uses ticks, so a ValidFrom carrying a time of day differs from
            // the same date at midnight.
            if (this.ValidFrom != other.ValidFrom)
            {
                return false;
            }
            if (this.ContributionBasedOn != other.ContributionBasedOn)
            {
                return false;
            }

            // Otherwise they must be equal.
            return true;
        }
    }
}

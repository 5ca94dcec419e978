/*
 * Holds one employee's year-to-date pension totals as six nullable doubles, keyed by an
 * EmployeePensionYTDIdentifier whose employee, scheme and joined-scheme fields also identify the
 * parent pension record. Parent is rebuilt from the UID on every read and written back into the
 * UID on set, so only one key is stored. Validate is a lazy iterator. It first yields this class's
 * own UID check and non-negative checks, each gated by the context, and then appends whatever
 * EntityValidator.Validate yields. Clone and GetHashCode use only the six totals, never the
 * identifier.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Interfaces;
    using CrossCutting;

    [AccessTableSource("sgtbl_EmployeePensionsYTDs")]
    [MetadataType(typeof(EmployeePensionYTDEntityMetadata))]
    public class EmployeePensionYTDEntity : IDomainEntity
    {
        /// <summary>
        /// Starts as an empty identifier so UID and Parent work on a new entity without setup. It
        /// also carries EndOfTaxYear, which the parent has no field for.
        /// </summary>
        private EmployeePensionYTDIdentifier uid = new EmployeePensionYTDIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // Because of the cast, assigning any other IIdentifier type throws
                // InvalidCastException. Assigning null is allowed and leaves uid null, which
                // Validate then reports and the Parent getter skips.
                this.uid = (EmployeePensionYTDIdentifier)value;
            }
        }

        /// <summary>
        /// A single cached parent instance, refreshed from uid on each read of Parent rather than
        /// kept as separate state.
        /// </summary>
        private EmployeePensionIdentifier parent = new EmployeePensionIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                // When uid is null the copy is skipped and the last synced values are returned
                // unchanged.
                if (this.uid != null)
                {
                    // Example: a uid with employee 12 and scheme 3 yields a parent with 12, 3 and
                    // the same joined date. Edits made to the returned object do not flow back
                    // into uid.
                    this.parent.EmployeeReference = this.uid.EmployeeReference;
                    this.parent.SchemeReference = this.uid.SchemeReference;
                    this.parent.JoinedScheme = this.uid.JoinedScheme;
                }
                return this.parent;
            }
            set
            {
                // Recreates the identifier so that setting a parent still works after UID was set
                // to null.
                if (this.uid == null)
                    this.uid = new EmployeePensionYTDIdentifier();

                // A null parent resets the keys to 0 and default(DateTime). A parent of any type
                // other than EmployeePensionIdentifier throws InvalidCastException. EndOfTaxYear
                // keeps its current value.
                this.uid.EmployeeReference = value != null ? ((EmployeePensionIdentifier)value).EmployeeReference : 0;
                this.uid.SchemeReference = value != null ? ((EmployeePensionIdentifier)value).SchemeReference : 0;
                this.uid.JoinedScheme = value == null ? default(DateTime) : ((EmployeePensionIdentifier)value).JoinedScheme;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(EmployeePensionYTDIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(EmployeePensionIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Nothing here runs until the caller enumerates the result, and each check yields at
            // most one result.
            if (this.UID == null)
                yield return new ValidationResult(string.Format("This entity must have a UID."), "UID", this.UID, this.Parent);

            // Each total is checked only when the context accepts that property name and the value
            // is not null, so a null total yields nothing. Example: EmployeeContributionToDate of
            // -5 yields one result naming that property with a minimum of 0, while 0 passes.
            if (validationContext.ShouldValidate("EmployeeContributionToDate") && this.EmployeeContributionToDate.HasValue)
            {
                if (this.EmployeeContributionToDate < 0)
                    yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployeeContributionToDate", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("EmployerContributionToDate") && this.EmployerContributionToDate.HasValue)
            {
                if (this.EmployerContributionToDate < 0)
                    yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployerContributionToDate", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("AVCToDate") && this.AVCToDate.HasValue)
            {
                if (this.AVCToDate < 0)
                    yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "AVCToDate", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("SalarySacrificeToDate") && this.SalarySacrificeToDate.HasValue)
            {
                if (this.SalarySacrificeToDate < 0)
                    yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "SalarySacrificeToDate", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("APCToDate") && this.APCToDate.HasValue)
            {
                if (this.APCToDate < 0)
                    yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "APCToDate", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("EmployerAPCToDate") && this.EmployerAPCToDate.HasValue)
            {
                if (this.EmployerAPCToDate < 0)
                    yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "EmployerAPCToDate", this.UID, this.Parent);
            }

            // Results from the shared validator come after this class's own checks in the
            // sequence.
            foreach(var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        public EmployeePensionYTDEntity()
        {
            // Every total starts at 0 rather than null, so a new entity passes the minimum checks
            // as soon as it is built.
            this.EmployeeContributionToDate = new double?(0d);
            this.EmployerContributionToDate = new double?(0d);
            this.AVCToDate = new double?(0d);
            this.SalarySacrificeToDate = new double?(0d);
            this.APCToDate = new double?(0d);
            this.EmployerAPCToDate = new double?(0d);
        }

        /// <summary>
        /// Each total pairs a Range lower bound of 0, the same floor Validate checks by hand, with
        /// an AccessColumnSource name that differs from the property name.
        /// </summary>
        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployeeTD")]
        public virtual double? EmployeeContributionToDate { get; set; }

        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployerTD")]
        public virtual double? EmployerContributionToDate { get; set; }

        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("AVCTD")]
        public virtual double? AVCToDate { get; set; }

        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("SalarySacrificeTD")]
        public virtual double? SalarySacrificeToDate { get; set; }

        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("APCTD")]
        public virtual double? APCToDate { get; set; }

        [Range(typeof(double), "0", "", ErrorMessage = "")]
        [AccessColumnSource("EmployerAPCTD")]
        public virtual double? EmployerAPCToDate { get; set; }

        public virtual object Clone()
        {
            // The copy starts from the constructor's zero defaults and then takes all six totals
            // from this entity. Its UID is a fresh empty identifier, not a copy of this one.
            var entity = new EmployeePensionYTDEntity();
            entity.EmployeeContributionToDate = this.EmployeeContributionToDate;
            entity.EmployerContributionToDate = this.EmployerContributionToDate;
            entity.AVCToDate = this.AVCToDate;
            entity.SalarySacrificeToDate = this.SalarySacrificeToDate;
            entity.APCToDate = this.APCToDate;
            entity.EmployerAPCToDate = this.EmployerAPCToDate;

            return entity;
        }

        public override int GetHashCode()
        {
            // Folds the six totals into a seed of 37 in a fixed order through Entity.Hash.
            // Identity is not included, so entities with different keys but equal totals hash
            // alike.
            var hash = 37;

            Entity.Hash(ref hash, this.EmployeeContributionToDate);
            Entity.Hash(ref hash, this.EmployerContributionToDate);
            Entity.Hash(ref hash, this.AVCToDate);
            Entity.Hash(ref hash, this.SalarySacrificeToDate);
            Entity.Hash(ref hash, this.APCToDate);
            Entity.Hash(ref hash, this.EmployerAPCToDate);

            return hash;
        }
    }
}

/*
 * Represents the employer status view row for a company as six nullable counts, each of which
 * starts at 0 rather than null. The entity carries its own identifier, which holds no key values,
 * plus a company identifier as parent. Validate checks for a UID and then defers to
 * EntityValidator. Clone and GetHashCode cover the six counts but not the identifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [AccessTableSource("view_employerstatus")]
    [MetadataType(typeof(ViewEmployerStatusEntityMetadata))]
    public class ViewEmployerStatusEntity : IDomainEntity
    {

        /// <summary>
        /// Because every count is set to 0 here, a fresh entity clones and hashes as all zeros. A
        /// count becomes null only when null is assigned to it.
        /// </summary>
        public ViewEmployerStatusEntity()  {

            this.CurrentEmployeeCount = ((System.Nullable<System.Double>)(0D));

            this.CurrentLeaverCount = ((System.Nullable<System.Double>)(0D));

            this.HistoricalLeaverCount = ((System.Nullable<System.Double>)(0D));

            this.P14Count = ((System.Nullable<System.Double>)(0D));

            this.P60Count = ((System.Nullable<System.Double>)(0D));
            this.FutureStartersCount = ((System.Nullable<System.Double>)(0D));

        }

        /// <summary>
        /// A default identifier instance, so UID is non-null unless a caller assigns null.
        /// </summary>
        private ViewEmployerStatusIdentifier uid = new ViewEmployerStatusIdentifier();

        /// <summary>
        /// The company identifier returned through Parent. HasParent and ParentIdentityType
        /// describe it only by flag and type.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual SDK.CrossCutting.IIdentifier UID {
            get {
                return this.uid;
            }
            set {
                // Only a ViewEmployerStatusIdentifier or null can be assigned here; any other
                // IIdentifier throws InvalidCastException.
                this.uid = (ViewEmployerStatusIdentifier)value;
            }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent {
            get {
                return this.parent;
            }
            set {
                if (this.uid == null) {
                    this.uid = new ViewEmployerStatusIdentifier();
                }
            }
        }

        public virtual bool HasParent {
            get {
                return true;
            }
        }

        public virtual System.Type IdentityType {
            get {
                return typeof(ViewEmployerStatusIdentifier);
            }
        }

        public virtual System.Type ParentIdentityType {
            get {
                return typeof(CompanyIdentifier);
            }
        }

        #region [ Properties ]

        #region CurrentEmployeeCount : pri

		[AccessColumnSource("CurrentEmployeeCount")]
        public virtual Nullable<System.Double> CurrentEmployeeCount {
            get;
            set;
        }

        #endregion CurrentEmployeeCount : pri

        #region CurrentLeaverCount : pri

		[AccessColumnSource("CurrentLeaverCount")]
        public virtual Nullable<System.Double> CurrentLeaverCount {
            get;
            set;
        }

        #endregion CurrentLeaverCount : pri

        #region HistoricalLeaverCount : pri

		[AccessColumnSource("HistoricalLeaverCount")]
        public virtual Nullable<System.Double> HistoricalLeaverCount {
            get;
            set;
        }

        #endregion HistoricalLeaverCount : pri

        #region P14Count : pri

		[AccessColumnSource("P14Count")]
        public virtual Nullable<System.Double> P14Count {
            get;
            set;
        }

        #endregion P14Count : pri

        #region P60Count : pri

		[AccessColumnSource("P60Count")]
        public virtual Nullable<System.Double> P60Count {
            get;
            set;
        }

        #endregion P60Count : pri

        #region FutureStartersCount : pri

		[AccessColumnSource("FutureStartersCount")]
        public virtual Nullable<System.Double> FutureStartersCount {
            get;
            set;
        }

        #endregion FutureStartersCount : pri
        #endregion [ Properties ]

        /// <summary>
        /// Checks run only when the result is enumerated. When UID is null, its result comes first,
        /// followed by every result EntityValidator produces.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
            if (this.UID == null) {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // Each item is cast to ValidationResult by the foreach, so a different
            // IValidationResult type would throw here.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) {
                yield return result;
            }
        }

        /// <summary>
        /// Copies the six counts into a new entity. Nullable doubles are values, so later changes
        /// to either entity do not reach the other. The copy's identifier and parent are new
        /// default instances.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployerStatusEntity
            {
                CurrentEmployeeCount = this.CurrentEmployeeCount,
                CurrentLeaverCount = this.CurrentLeaverCount,
                HistoricalLeaverCount = this.HistoricalLeaverCount,
                P14Count = this.P14Count,
                P60Count = this.P60Count,
                FutureStartersCount = this.FutureStartersCount,
            };
        }
	
		/// <summary>
		/// Combines the six counts in declaration order through Entity.Hash, starting from a seed
		/// of 37. Every count is mutable, so the hash can move after any assignment. Do not change
		/// an entity while it is a dictionary key or a member of a hash set.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.CurrentEmployeeCount);
			Entity.Hash(ref result, this.CurrentLeaverCount);
			Entity.Hash(ref result, this.HistoricalLeaverCount);
			Entity.Hash(ref result, this.P14Count);
			Entity.Hash(ref result, this.P60Count);
			Entity.Hash(ref result, this.FutureStartersCount);
			return result;
		}
    }

    public class ViewEmployerStatusEntityMetadata
    {
    }
}

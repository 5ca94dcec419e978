/*
 * Describes one forecast settings row for a company through ten mapped columns: nullable ints,
 * bytes and a double, one plain byte, and five strings. The constructor sets four of the numeric
 * columns to 0; ByDepartment and the strings start as null. The entity exposes a keyless
 * identifier and a company parent. Validate checks the UID and then defers to EntityValidator,
 * while Clone and GetHashCode work over all ten column values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [AccessTableSource("view_forecastsettings")]
    [MetadataType(typeof(ViewForecastSettingsEntityMetadata))]
    public class ViewForecastSettingsEntity : IDomainEntity
    {

        /// <summary>
        /// ByDepartment is not set here, so it starts as null while PaymentReference, TypeOfChange
        /// and AmountOfChange start at 0.
        /// </summary>
        public ViewForecastSettingsEntity()  {

            this.EmployeeFilter = 0;

            // The explicit casts build each nullable from a literal 0, which gives a value of 0
            // rather than null.
            this.PaymentReference = ((System.Nullable<System.Int32>)(0));

            this.TypeOfChange = ((System.Nullable<System.Byte>)(0));
            this.AmountOfChange = ((System.Nullable<System.Double>)(0D));

        }

        /// <summary>
        /// This identifier has no key fields, so it equals any other forecast settings identifier.
        /// </summary>
        private ViewForecastSettingsIdentifier uid = new ViewForecastSettingsIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual SDK.CrossCutting.IIdentifier UID {
            get {
                return this.uid;
            }
            set {
                // Throws InvalidCastException for an IIdentifier of any other type; null is
                // accepted and stored.
                this.uid = (ViewForecastSettingsIdentifier)value;
            }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent {
            get {
                return this.parent;
            }
            set {
                if (this.uid == null) {
                    this.uid = new ViewForecastSettingsIdentifier();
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
                return typeof(ViewForecastSettingsIdentifier);
            }
        }

        public virtual System.Type ParentIdentityType {
            get {
                return typeof(CompanyIdentifier);
            }
        }

        #region [ Properties ]

        #region ByDepartment : pri

		/// <summary>
		/// Nullable with no default, so code reading it must handle null as well as any integer.
		/// </summary>
		[AccessColumnSource("ByDepartment")]
        public virtual Nullable<System.Int32> ByDepartment {
            get;
            set;
        }

        #endregion ByDepartment : pri

        #region EmployeeFilter : pri

		/// <summary>
		/// A plain byte, so it holds 0 to 255 and can never be null, unlike the other numeric
		/// columns.
		/// </summary>
		[AccessColumnSource("EmployeeFilter")]
        public virtual System.Byte EmployeeFilter {
            get;
            set;
        }

        #endregion EmployeeFilter : pri

        #region DeptCCRef : pri, req

        /// <summary>
        ///  Required field
        /// </summary>
		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("DeptCCRef")]
        public virtual System.String DeptCCRef {
            get;
            set;
        }

        #endregion DeptCCRef : pri

        #region PaymentReference : pri

		/// <summary>
		/// Nullable int that starts at 0 from the constructor, so it is null only after null is
		/// assigned.
		/// </summary>
		[AccessColumnSource("PaymentReference")]
        public virtual Nullable<System.Int32> PaymentReference {
            get;
            set;
        }

        #endregion PaymentReference : pri

        #region TypeOfChange : pri

		[AccessColumnSource("TypeOfChange")]
        public virtual Nullable<System.Byte> TypeOfChange {
            get;
            set;
        }

        #endregion TypeOfChange : pri

        #region AmountOfChange : pri

		[AccessColumnSource("AmountOfChange")]
        public virtual Nullable<System.Double> AmountOfChange {
            get;
            set;
        }

        #endregion AmountOfChange : pri

        #region PaymentName : pri

		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("PaymentName")]
        public virtual System.String PaymentName {
            get;
            set;
        }

        #endregion PaymentName : pri

        #region NameOfChange : pri

		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("NameOfChange")]
        public virtual System.String NameOfChange {
            get;
            set;
        }

        #endregion NameOfChange : pri

        #region DeptCCName : pri

		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("DeptCCName")]
        public virtual System.String DeptCCName {
            get;
            set;
        }

        #endregion DeptCCName : pri

        #region DeptCCUserDefRef : pri

		#region Attribute Decorations

        [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("DeptCCUserDefRef")]
        public virtual System.String DeptCCUserDefRef {
            get;
            set;
        }

        #endregion DeptCCUserDefRef : pri
        #endregion [ Properties ]

        /// <summary>
        /// Runs lazily as an iterator. A null UID produces one result first, and then every
        /// EntityValidator result follows in its own order.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
            if (this.UID == null) {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // Each item is cast to ValidationResult, so any other IValidationResult implementation
            // from the validator would throw InvalidCastException.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) {
                yield return result;
            }
        }

        /// <summary>
        /// Copies all ten column values. The new entity receives default identifier and parent
        /// instances from its field initialisers, not this entity's UID.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewForecastSettingsEntity
            {
                ByDepartment = this.ByDepartment,
                EmployeeFilter = this.EmployeeFilter,
                DeptCCRef = this.DeptCCRef,
                PaymentReference = this.PaymentReference,
                TypeOfChange = this.TypeOfChange,
                AmountOfChange = this.AmountOfChange,
                PaymentName = this.PaymentName,
                NameOfChange = this.NameOfChange,
                DeptCCName = this.DeptCCName,
                DeptCCUserDefRef = this.DeptCCUserDefRef,
            };
        }
	
		/// <summary>
		/// Folds the ten columns, in declaration order, into a seed of 37 through Entity.Hash.
		/// Every column is mutable, so the hash shifts whenever one of them changes. Keep an entity
		/// unchanged while it is a dictionary key or in a hash set. A column added to the class
		/// must also be added here and in Clone, or copies and hashes will miss it.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.ByDepartment);
			Entity.Hash(ref result, this.EmployeeFilter);
			Entity.Hash(ref result, this.DeptCCRef);
			Entity.Hash(ref result, this.PaymentReference);
			Entity.Hash(ref result, this.TypeOfChange);
			Entity.Hash(ref result, this.AmountOfChange);
			Entity.Hash(ref result, this.PaymentName);
			Entity.Hash(ref result, this.NameOfChange);
			Entity.Hash(ref result, this.DeptCCName);
			Entity.Hash(ref result, this.DeptCCUserDefRef);
			return result;
		}
    }

    public class ViewForecastSettingsEntityMetadata
    {
    }
}

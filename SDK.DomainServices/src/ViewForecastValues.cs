/*
 * Holds one forecast values row for a company. It has two strings and eight nullable doubles,
 * split into a CurVal group and an IncVal group, each holding Total, Wages, Pen and NI. The
 * constructor starts all eight doubles at 0, while both strings start as null. Like the other view
 * entities, it has a keyless identifier and a company parent. It validates through a UID check
 * followed by EntityValidator, and it clones and hashes every column but not its identifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [AccessTableSource("view_forecastvalues")]
    [MetadataType(typeof(ViewForecastValuesEntityMetadata))]
    public class ViewForecastValuesEntity : IDomainEntity
    {

        /// <summary>
        /// All eight doubles start at 0 here. DeptCCRef and DeptCCRefAndName are not set, so a new
        /// entity has null strings.
        /// </summary>
        public ViewForecastValuesEntity()  {

            this.CurValTotal = ((System.Nullable<System.Double>)(0D));

            this.CurValWages = ((System.Nullable<System.Double>)(0D));

            this.CurValPen = ((System.Nullable<System.Double>)(0D));

            this.CurValNI = ((System.Nullable<System.Double>)(0D));

            this.IncValTotal = ((System.Nullable<System.Double>)(0D));

            this.IncValWages = ((System.Nullable<System.Double>)(0D));

            this.IncValPen = ((System.Nullable<System.Double>)(0D));
            this.IncValNI = ((System.Nullable<System.Double>)(0D));

        }

        /// <summary>
        /// The keyless identifier type used here makes any two forecast values identifiers compare
        /// equal.
        /// </summary>
        private ViewForecastValuesIdentifier uid = new ViewForecastValuesIdentifier();

        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Only a ViewForecastValuesIdentifier or null can be stored; any other IIdentifier throws
        /// InvalidCastException in the setter.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID {
            get {
                return this.uid;
            }
            set {
                this.uid = (ViewForecastValuesIdentifier)value;
            }
        }

        public virtual SDK.CrossCutting.IParentIdentifier Parent {
            get {
                return this.parent;
            }
            set {
                if (this.uid == null) {
                    this.uid = new ViewForecastValuesIdentifier();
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
                return typeof(ViewForecastValuesIdentifier);
            }
        }

        public virtual System.Type ParentIdentityType {
            get {
                return typeof(CompanyIdentifier);
            }
        }

        #region [ Properties ]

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
		#region DeptCCRefAndName : pri

		#region Attribute Decorations

		[StringLength(-1, MinimumLength=1, ErrorMessage = "")]
		#endregion

		[AccessColumnSource("DeptCCRefAndName")]
		public virtual System.String DeptCCRefAndName {
			get;
			set;
		}

		#endregion DeptCCRefAndName : pri

        #region CurValTotal : pri

		/// <summary>
		/// Nothing in this class computes this value from CurValWages, CurValPen and CurValNI, so
		/// each of the four is read and written on its own.
		/// </summary>
		[AccessColumnSource("CurValTotal")]
        public virtual Nullable<System.Double> CurValTotal {
            get;
            set;
        }

        #endregion CurValTotal : pri

        #region CurValWages : pri

		[AccessColumnSource("CurValWages")]
        public virtual Nullable<System.Double> CurValWages {
            get;
            set;
        }

        #endregion CurValWages : pri

        #region CurValPen : pri

		[AccessColumnSource("CurValPen")]
        public virtual Nullable<System.Double> CurValPen {
            get;
            set;
        }

        #endregion CurValPen : pri

        #region CurValNI : pri

		[AccessColumnSource("CurValNI")]
        public virtual Nullable<System.Double> CurValNI {
            get;
            set;
        }

        #endregion CurValNI : pri

        #region IncValTotal : pri

		/// <summary>
		/// Like CurValTotal, it is kept independent of the other IncVal values by this class.
		/// </summary>
		[AccessColumnSource("IncValTotal")]
        public virtual Nullable<System.Double> IncValTotal {
            get;
            set;
        }

        #endregion IncValTotal : pri

        #region IncValWages : pri

		[AccessColumnSource("IncValWages")]
        public virtual Nullable<System.Double> IncValWages {
            get;
            set;
        }

        #endregion IncValWages : pri

        #region IncValPen : pri

		[AccessColumnSource("IncValPen")]
        public virtual Nullable<System.Double> IncValPen {
            get;
            set;
        }

        #endregion IncValPen : pri

        #region IncValNI : pri

		[AccessColumnSource("IncValNI")]
        public virtual Nullable<System.Double> IncValNI {
            get;
            set;
        }

        #endregion IncValNI : pri
        #endregion [ Properties ]

        /// <summary>
        /// Lazily evaluated. When UID is null, one result is yielded before any result from
        /// EntityValidator.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
            if (this.UID == null) {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // The foreach casts each item to ValidationResult and throws InvalidCastException if
            // the validator returns another IValidationResult type.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) {
                yield return result;
            }
        }

        /// <summary>
        /// Copies all ten column values into a new entity. Its UID and Parent are fresh default
        /// instances, not this entity's.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewForecastValuesEntity
            {
                DeptCCRef = this.DeptCCRef,
                DeptCCRefAndName = this.DeptCCRefAndName, 
                CurValTotal = this.CurValTotal,
                CurValWages = this.CurValWages,
                CurValPen = this.CurValPen,
                CurValNI = this.CurValNI,
                IncValTotal = this.IncValTotal,
                IncValWages = this.IncValWages,
                IncValPen = this.IncValPen,
                IncValNI = this.IncValNI,
            };
        }
	
		/// <summary>
		/// Seeds with 37 and folds in the ten columns in declaration order through Entity.Hash.
		/// Changing any column can change the hash, so the entity must stay unchanged while stored
		/// in a hash-based collection. A new column needs adding here and in Clone.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.DeptCCRef);
			Entity.Hash(ref result, this.DeptCCRefAndName);
			Entity.Hash(ref result, this.CurValTotal);
			Entity.Hash(ref result, this.CurValWages);
			Entity.Hash(ref result, this.CurValPen);
			Entity.Hash(ref result, this.CurValNI);
			Entity.Hash(ref result, this.IncValTotal);
			Entity.Hash(ref result, this.IncValWages);
			Entity.Hash(ref result, this.IncValPen);
			Entity.Hash(ref result, this.IncValNI);
			return result;
		}
    }

    public class ViewForecastValuesEntityMetadata
    {
    }
}

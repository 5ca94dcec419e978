/*
 * Maps each row of the view_employeeloans source onto a loan entity holding amounts, amounts paid
 * and still to pay, defaults, a start date and report ordering, placed under a company parent.
 * Each entity keeps a ViewEmployeeLoansIdentifier in UID whose equality and hash both use
 * Reference and Instance together. Validate reports a missing UID first and then yields whatever
 * EntityValidator returns for the entity and context. Clone and GetHashCode both cover the fifteen
 * mapped column properties but not the identifiers.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;    

namespace SDK.DomainServices
{
    /// <summary>
    /// Has no members, so attaching it through MetadataType adds no attributes to the entity.
    /// </summary>
    public class ViewEmployeeLoansEntityMetadata
    {
    }

    /// <summary>
    /// The table attribute binds the class to its source, and each column attribute below binds one
    /// property to the column of that name.
    /// </summary>
    [AccessTableSource("view_employeeloans")]
    [MetadataType(typeof(ViewEmployeeLoansEntityMetadata))]
    public class ViewEmployeeLoansEntity : IDomainEntity
	{
        #region IDomainEntity Members
        /// <summary>
        /// The cast means only a ViewEmployeeLoansIdentifier or null can be stored; any other
        /// IIdentifier throws InvalidCastException.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (ViewEmployeeLoansIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent;}
            set { if (this.uid == null) { this.uid = new ViewEmployeeLoansIdentifier(); } }
        }

        /// <summary>
        /// Always true, consistent with ParentIdentityType returning CompanyIdentifier.
        /// </summary>
        public virtual bool HasParent
        {
            get {  return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(ViewEmployeeLoansIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

		/// <summary>
		/// An iterator, so the checks run only as results are enumerated; a null UID yields its
		/// result before EntityValidator is called.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			if (this.UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			foreach (var result in EntityValidator.Validate<ViewEmployeeLoansEntity>(this, validationContext))
				yield return result;
        }

        #endregion

        /// <summary>
        /// Initialised so a new entity already has a non-null UID and Parent.
        /// </summary>
        private ViewEmployeeLoansIdentifier uid = new ViewEmployeeLoansIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Every numeric column starts at zero so a new entity carries no nulls there; StartDate,
        /// Description and TransferP11D are left null.
        /// </summary>
        public ViewEmployeeLoansEntity()
        {
			this.LoanReference = 0;
			this.Amount = 0d;
			this.NDR = 0d;
			this.AmountPaidTD = 0d;
			this.Status = 0;
			this.AmtPaidCur = 0d;
			this.AmtPaidHol = 0d;
			this.AmtToPayCur = 0d;
			this.AmtToPayHol = 0d;
			this.DefaultAmount = 0d;
			this.DefaultNDR = 0d;
			this.CustomReportOrder = 0;
        }

		#region properties 
			[AccessColumnSource("LoanReference")]
		    public virtual System.Nullable<System.Int32> LoanReference { get; set; }
			[AccessColumnSource("Amount")]
		    public virtual System.Nullable<System.Double> Amount { get; set; }
			[AccessColumnSource("NDR")]
		    public virtual System.Nullable<System.Double> NDR { get; set; }
			[AccessColumnSource("StartDate")]
		    public virtual System.Nullable<System.DateTime> StartDate { get; set; }
			[AccessColumnSource("AmountPaidTD")]
		    public virtual System.Nullable<System.Double> AmountPaidTD { get; set; }
			[AccessColumnSource("Status")]
		    public virtual System.Nullable<System.Int32> Status { get; set; }
			[AccessColumnSource("AmtPaidCur")]
		    public virtual System.Nullable<System.Double> AmtPaidCur { get; set; }
			[AccessColumnSource("AmtPaidHol")]
		    public virtual System.Nullable<System.Double> AmtPaidHol { get; set; }
			[AccessColumnSource("AmtToPayCur")]
		    public virtual System.Nullable<System.Double> AmtToPayCur { get; set; }
			[AccessColumnSource("AmtToPayHol")]
		    public virtual System.Nullable<System.Double> AmtToPayHol { get; set; }
			/// <summary>
			/// MinimumLength of 1 means an empty Description fails this rule when the annotation is
			/// checked.
			/// </summary>
			[AccessColumnSource("Description")]
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		    public virtual System.String Description { get; set; }
			[AccessColumnSource("DefaultAmount")]
		    public virtual System.Nullable<System.Double> DefaultAmount { get; set; }
			[AccessColumnSource("DefaultNDR")]
		    public virtual System.Nullable<System.Double> DefaultNDR { get; set; }
			[AccessColumnSource("TransferP11D")]
		    public virtual System.Nullable<System.Int32> TransferP11D { get; set; }
			[AccessColumnSource("CustomReportOrder")]
		    public virtual System.Nullable<System.Int16> CustomReportOrder { get; set; }
        #endregion


        #region ICloneable Members

        /// <summary>
        /// Builds the copy with the parameterless constructor, then overwrites its zero defaults
        /// with this instance's values; the copy keeps its own freshly initialised keys.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployeeLoansEntity() 
			{
				LoanReference = this.LoanReference,
				Amount = this.Amount,
				NDR = this.NDR,
				StartDate = this.StartDate,
				AmountPaidTD = this.AmountPaidTD,
				Status = this.Status,
				AmtPaidCur = this.AmtPaidCur,
				AmtPaidHol = this.AmtPaidHol,
				AmtToPayCur = this.AmtToPayCur,
				AmtToPayHol = this.AmtToPayHol,
				Description = this.Description,
				DefaultAmount = this.DefaultAmount,
				DefaultNDR = this.DefaultNDR,
				TransferP11D = this.TransferP11D,
				CustomReportOrder = this.CustomReportOrder,
			};
        }

		/// <summary>
		/// Seeds 37 and threads it by ref through Entity.Hash for each mapped property in turn,
		/// including nulls, so the result depends on all fifteen values.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.LoanReference);
			Entity.Hash(ref hashCode, this.Amount);
			Entity.Hash(ref hashCode, this.NDR);
			Entity.Hash(ref hashCode, this.StartDate);
			Entity.Hash(ref hashCode, this.AmountPaidTD);
			Entity.Hash(ref hashCode, this.Status);
			Entity.Hash(ref hashCode, this.AmtPaidCur);
			Entity.Hash(ref hashCode, this.AmtPaidHol);
			Entity.Hash(ref hashCode, this.AmtToPayCur);
			Entity.Hash(ref hashCode, this.AmtToPayHol);
			Entity.Hash(ref hashCode, this.Description);
			Entity.Hash(ref hashCode, this.DefaultAmount);
			Entity.Hash(ref hashCode, this.DefaultNDR);
			Entity.Hash(ref hashCode, this.TransferP11D);
			Entity.Hash(ref hashCode, this.CustomReportOrder);
			return hashCode;
		}
        #endregion
    }

	/// <summary>
	/// Composite key: a row is identified by Reference and Instance together.
	/// </summary>
	public class ViewEmployeeLoansIdentifier : IParentIdentifier
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        [AccessColumnSource("Reference")]
		public int Reference { get; set; } 
        [AccessColumnSource("Instance")]
		public int Instance { get; set; } 
        /// <summary>
        /// Always reads -1; the setter discards the value.
        /// </summary>
        public int AutoNumber { get { return -1; } set { ; } }
            #endregion
        
        #region ICloneable Members

        /// <summary>
        /// Copies both key columns; ProjectionType and ConcurrencyToken are left at their defaults.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployeeLoansIdentifier() 
			{
				Reference = this.Reference,
				Instance = this.Instance,
			};
        }

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.Reference);
			Entity.Hash(ref hashCode, this.Instance);
			return hashCode;
		}
        #endregion

		private int Hash(object obj)
		{
			if (obj != null)
			{
				return obj.GetHashCode();
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Fails on null, on any other type, or on a mismatch in either key field; for example,
		/// Reference 3 with Instance 1 differs from Reference 3 with Instance 2, and
		/// ConcurrencyToken never affects the outcome.
		/// </summary>
		public override bool Equals(object obj)
	        {
				if(obj == null)
				{
					return false;
				}
				var identifier = obj as ViewEmployeeLoansIdentifier;
				if(identifier == null)
				{
					return false;
				}
				if(this.Reference != identifier.Reference)
				{
					return false;
	        	}
				if(this.Instance != identifier.Instance)
				{
					return false;
	        	}
			return true;
	        }
    }
}

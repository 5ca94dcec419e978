/*
 * Maps each row of the view_employeeloanhistory source onto a loan-history entity whose properties
 * carry balances, amounts paid and a status, and places it under a company parent. Its UID holds a
 * ViewEmployeeLoanHistoryIdentifier whose equality and hash both rest on Instance alone.
 * Validation checks the UID first and hands the rest to EntityValidator, and the entity's hash
 * folds its mapped properties through Entity.Hash.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;    

namespace SDK.DomainServices
{
    [AccessTableSource("view_employeeloanhistory")]
    [MetadataType(typeof(ViewEmployeeLoanHistoryEntityMetadata))]
    public class ViewEmployeeLoanHistoryEntity : IDomainEntity
	{
        #region IDomainEntity Members
        /// <summary>
        /// The setter casts to the concrete identifier type, so assigning any other IIdentifier
        /// implementation throws InvalidCastException, while null is accepted and later reported by
        /// Validate.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set { this.uid = (ViewEmployeeLoanHistoryIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent;}
            set { if (this.uid == null) { this.uid = new ViewEmployeeLoanHistoryIdentifier(); } }
        }

        /// <summary>
        /// Always true, paired with ParentIdentityType, which names CompanyIdentifier as the parent
        /// key type.
        /// </summary>
        public virtual bool HasParent
        {
            get {  return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(ViewEmployeeLoanHistoryIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

		/// <summary>
		/// Runs lazily: nothing executes until the caller enumerates, and the UID result comes
		/// before EntityValidator's results.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			if (this.UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			foreach (var result in EntityValidator.Validate<ViewEmployeeLoanHistoryEntity>(this, validationContext))
				yield return result;
        }

        #endregion

        /// <summary>
        /// Both keys start non-null here, so a fresh entity passes the UID check until UID is set
        /// to null.
        /// </summary>
        private ViewEmployeeLoanHistoryIdentifier uid = new ViewEmployeeLoanHistoryIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Numeric columns start at zero rather than null, while LoanDescription and HistoryRef
        /// stay null.
        /// </summary>
        public ViewEmployeeLoanHistoryEntity()
        {
			this.LoanReference = 0;
			this.BalanceBF = 0d;
			this.BalanceCF = 0d;
			this.Status = 0;
			this.AmtPaidCur = 0d;
			this.AmtPaidHol = 0d;
        }

		#region properties 
			[AccessColumnSource("LoanReference")]
		    public virtual System.Nullable<System.Int32> LoanReference { get; set; }
			[AccessColumnSource("LoanDescription")]
		    public virtual System.String LoanDescription { get; set; }
			[AccessColumnSource("BalanceBF")]
		    public virtual System.Nullable<System.Double> BalanceBF { get; set; }
			[AccessColumnSource("BalanceCF")]
		    public virtual System.Nullable<System.Double> BalanceCF { get; set; }
			[AccessColumnSource("Status")]
		    public virtual System.Nullable<System.Int32> Status { get; set; }
			[AccessColumnSource("AmtPaidCur")]
		    public virtual System.Nullable<System.Double> AmtPaidCur { get; set; }
			[AccessColumnSource("AmtPaidHol")]
		    public virtual System.Nullable<System.Double> AmtPaidHol { get; set; }
			[AccessColumnSource("HistoryRef")]
		    public virtual System.String HistoryRef { get; set; }
        #endregion


        #region ICloneable Members

        /// <summary>
        /// Copies every mapped column property; the copy's uid and parent come from its own field
        /// initializers, not from this instance.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployeeLoanHistoryEntity() 
			{
				LoanReference = this.LoanReference,
				LoanDescription = this.LoanDescription,
				BalanceBF = this.BalanceBF,
				BalanceCF = this.BalanceCF,
				Status = this.Status,
				AmtPaidCur = this.AmtPaidCur,
				AmtPaidHol = this.AmtPaidHol,
				HistoryRef = this.HistoryRef,
			};
        }

		/// <summary>
		/// Starts at 37 and passes the running value by ref through Entity.Hash once per mapped
		/// property; the identifiers take no part.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.HistoryRef);
			Entity.Hash(ref hashCode, this.LoanReference);
			Entity.Hash(ref hashCode, this.BalanceBF);
			Entity.Hash(ref hashCode, this.BalanceCF);
			Entity.Hash(ref hashCode, this.Status);
			Entity.Hash(ref hashCode, this.AmtPaidCur);
			Entity.Hash(ref hashCode, this.AmtPaidHol);
			Entity.Hash(ref hashCode, this.LoanDescription);
			return hashCode;
		}
        #endregion
    }

	public class ViewEmployeeLoanHistoryIdentifier : IParentIdentifier
    {
        #region IIdentifier Members

        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        [AccessColumnSource("Instance")]
		public int Instance { get; set; } 
        /// <summary>
        /// Reads always return -1 and assignments are discarded.
        /// </summary>
        public int AutoNumber { get { return -1; } set { ; } }
            #endregion
        
        #region ICloneable Members

        /// <summary>
        /// Copies only Instance, so ProjectionType and ConcurrencyToken start at their defaults in
        /// the copy.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewEmployeeLoanHistoryIdentifier() 
			{
				Instance = this.Instance,
			};
        }

		public override int GetHashCode()
		{
			int hashCode = 37;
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
		/// Equal only to another identifier of this type with the same Instance, matching
		/// GetHashCode; for example, Instance 5 with ConcurrencyToken 1 equals Instance 5 with
		/// ConcurrencyToken 9.
		/// </summary>
		public override bool Equals(object obj)
	        {
				if(obj == null)
				{
					return false;
				}
				var identifier = obj as ViewEmployeeLoanHistoryIdentifier;
				if(identifier == null)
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

/*
 * Maps a row of sgtbl_P32Payments to a domain entity keyed by a P32PaymentIdentifier under a
 * CompanyIdentifier parent. It carries a tax year, NI and tax amounts due and paid, and
 * accounts-office bank details. The constructor zeroes the four amounts. Validate then checks the
 * identifier's tax periods, the tax year, the amounts and the bank fields, each check gated by the
 * validation context's property name, before passing through EntityValidator's results. Clone and
 * GetHashCode cover the column properties but not the identifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Has no members, so it contributes no metadata to P32PaymentEntity.
    /// </summary>
    public class P32PaymentEntityMetadata 
    {

    }

    [AccessTableSource("sgtbl_P32Payments")]
    [MetadataType(typeof(P32PaymentEntityMetadata))]
    public class P32PaymentEntity : IDomainEntity
    {
        /// <summary>
        /// Starts as a new identifier whose TaxPeriodFrom and TaxPeriodTo are 0, so a fresh entity
        /// fails both minimum-of-1 period checks until those are set.
        /// </summary>
        private P32PaymentIdentifier uid = new P32PaymentIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Zeroed amounts satisfy the non-negative checks; TaxYear and the bank strings stay null,
        /// which the TaxYear and sort code length checks report.
        /// </summary>
        public P32PaymentEntity()
        {
            this.NIDue = (double?)(0);
            this.NIPaid = (double?)(0);
            this.TaxDue = (double?)(0);
            this.TaxPaid = (double?)(0);
        }

        #region Properties

        [StringLength(-1, MinimumLength = 9, 
			ErrorMessage = "")]
        [AccessColumnSource("TaxYear")]
        public virtual string TaxYear { get; set; }

        [Range(typeof(double), "0", "", 
			ErrorMessage = "")]
        [AccessColumnSource("NIDue")]
        public virtual double? NIDue { get; set; }

        [Range(typeof(double), "0", "", 
			ErrorMessage = "")]
        [AccessColumnSource("NIPaid")]
        public virtual double? NIPaid { get; set; }

        [Range(typeof(double), "0", "", 
			ErrorMessage = "")]
        [AccessColumnSource("TaxDue")]
        public virtual double? TaxDue { get; set; }

        [Range(typeof(double), "0", "", 
			ErrorMessage = "")]
        [AccessColumnSource("TaxPaid")]
        public virtual double? TaxPaid { get; set; }

        [StringLength(25, MinimumLength = -1, 
			ErrorMessage = "")]
        [AccessColumnSource("IRBankAccOfficeName")]
        public virtual string HMRCAccountsOffice { get; set; }

        [StringLength(8, MinimumLength = 8, 
			ErrorMessage = "")]
        [AccessColumnSource("IRBankAccSortCode")]
        public virtual string HMRCAccountSortCode { get; set; }

        [AccessColumnSource("IRBankAccNumber")]
        public virtual string HMRCAccountNumber { get; set; }

        [StringLength(40, MinimumLength = -1, 
			ErrorMessage = "")]
        [AccessColumnSource("IRBankAccName")]
        public virtual string HMRCAccountName { get; set; }

        #endregion

        #region IDomainEntity Members

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            set 
			{ 
				// Null passes the cast, but any other identifier type throws InvalidCastException,
				// so a non-null UID is always a P32PaymentIdentifier and the as-casts in Validate
				// yield a non-null value.
				this.uid = (P32PaymentIdentifier)value; 
			}
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set 
			{ 
				if (this.uid == null)
                    this.uid = new P32PaymentIdentifier();
			}
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(P32PaymentIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

		/// <summary>
		/// Runs as a lazy iterator: checks run only as the caller enumerates, and each result
		/// carries the property name, UID and Parent.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}


			// Each period gets separate minimum and maximum checks keeping it within 1 to 12; for
			// example, TaxPeriodFrom 0 yields the minimum result and 13 the maximum one, while a
			// null UID skips both.
			if( validationContext.ShouldValidate( "(UID as P32PaymentIdentifier).TaxPeriodFrom" ) )
			{
				if( this.UID != null && (this.UID as P32PaymentIdentifier).TaxPeriodFrom < 1 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 1), "TaxPeriodFrom", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "(UID as P32PaymentIdentifier).TaxPeriodFrom" ) )
			{
				if( this.UID != null && (this.UID as P32PaymentIdentifier).TaxPeriodFrom > 12 )
				{
					yield return new ValidationResult(string.Format("This field has a maximum value of {0}.", 12), "TaxPeriodFrom", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "(UID as P32PaymentIdentifier).TaxPeriodTo" ) )
			{
				if( this.UID != null && (this.UID as P32PaymentIdentifier).TaxPeriodTo < 1 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 1), "TaxPeriodTo", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "(UID as P32PaymentIdentifier).TaxPeriodTo" ) )
			{
				if( this.UID != null && (this.UID as P32PaymentIdentifier).TaxPeriodTo > 12 )
				{
					yield return new ValidationResult(string.Format("This field has a maximum value of {0}.", 12), "TaxPeriodTo", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "TaxYear" ) )
			{
				if( this.TaxYear != null && TaxYear == string.Empty )
				{
					yield return new ValidationResult("This field cannot be empty.", "TaxYear", this.UID, this.Parent);
				}
			}

			// Unlike the empty check above, null fails here too; an empty TaxYear is reported
			// twice, once as empty and once as shorter than 9, while any 9-character value passes.
			if( validationContext.ShouldValidate( "TaxYear" ) )
			{
				if( this.TaxYear == null || this.TaxYear.Length < 9 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 9), "TaxYear", this.UID, this.Parent);
				}
			}

			// A null amount is accepted; only a negative value such as -0.01 is reported.
			if( validationContext.ShouldValidate( "NIDue" ) )
			{
				if( this.NIDue != null && NIDue < 0 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "NIDue", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "NIPaid" ) )
			{
				if( this.NIPaid != null && NIPaid < 0 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "NIPaid", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "TaxDue" ) )
			{
				if( this.TaxDue != null && TaxDue < 0 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "TaxDue", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "TaxPaid" ) )
			{
				if( this.TaxPaid != null && TaxPaid < 0 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "TaxPaid", this.UID, this.Parent);
				}
			}

			// Only an upper bound applies, so null and empty names pass, while 26 characters fail.
			if( validationContext.ShouldValidate( "HMRCAccountsOffice" ) )
			{
				if( this.HMRCAccountsOffice != null && HMRCAccountsOffice.Length > 25)
				{
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 25), "HMRCAccountsOffice", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "HMRCAccountSortCode" ) )
			{
				// Together with the check below, this requires exactly 8 characters: null or 7
				// characters fails the minimum, and 9 fails the maximum.
				if( this.HMRCAccountSortCode == null || this.HMRCAccountSortCode.Length < 8 )
				{
					yield return new ValidationResult(string.Format("This field has a minimum length of {0}.", 8), "HMRCAccountSortCode", this.UID, this.Parent);
				}
			}

			if( validationContext.ShouldValidate( "HMRCAccountSortCode" ) )
			{
				if( this.HMRCAccountSortCode != null && HMRCAccountSortCode.Length > 8)
				{
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 8), "HMRCAccountSortCode", this.UID, this.Parent);
				}
			}

			// Up to 40 characters pass, null included; HMRCAccountNumber gets no check of its own
			// in this method.
			if( validationContext.ShouldValidate( "HMRCAccountName" ) )
			{
				if( this.HMRCAccountName != null && HMRCAccountName.Length > 40)
				{
					yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 40), "HMRCAccountName", this.UID, this.Parent);
				}
			}


			foreach( var item in EntityValidator.Validate(this, validationContext))
			{
				yield return item;
			}
		}

		#endregion



        /// <summary>
        /// Copies the nine column properties; the clone keeps its own fresh identifier, so its tax
        /// periods are 0 rather than this entity's.
        /// </summary>
        public virtual object Clone()
        {
            return new P32PaymentEntity {
                TaxYear = this.TaxYear, 
				NIDue = this.NIDue, 
				NIPaid = this.NIPaid, 
				TaxDue = this.TaxDue, 
				TaxPaid = this.TaxPaid, 
				HMRCAccountsOffice = this.HMRCAccountsOffice, 
				HMRCAccountSortCode = this.HMRCAccountSortCode, 
				HMRCAccountNumber = this.HMRCAccountNumber, 
				HMRCAccountName = this.HMRCAccountName			};
		}

        /// <summary>
        /// Seeds with 37 and folds in the nine column properties through Entity.Hash; the
        /// identifier's posting date and periods do not affect the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.TaxYear);
			Entity.Hash(ref hash, this.NIDue);
			Entity.Hash(ref hash, this.NIPaid);
			Entity.Hash(ref hash, this.TaxDue);
			Entity.Hash(ref hash, this.TaxPaid);
			Entity.Hash(ref hash, this.HMRCAccountsOffice);
			Entity.Hash(ref hash, this.HMRCAccountSortCode);
			Entity.Hash(ref hash, this.HMRCAccountNumber);
			Entity.Hash(ref hash, this.HMRCAccountName);
			
            return hash;
        }
    }
}

/*
 * Maps rows of view_employeepaymenthistory onto a flat entity whose properties each bind to a
 * column named by AccessColumnSource. Its UID is a ViewEmployeePaymentHistoryIdentifier holding no
 * key values, and its Parent is a CompanyIdentifier created with the entity. Validate first checks
 * that a UID is present and then streams whatever EntityValidator reports. Clone and GetHashCode
 * walk the same column properties in the same order, and neither touches UID or Parent. Adding a
 * column therefore means adding it to Clone and GetHashCode too.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	/// <summary>
	/// Buddy class named by the entity's MetadataType attribute; it declares no members, so it
	/// contributes no extra annotations.
	/// </summary>
	public class ViewEmployeePaymentHistoryEntityMetadata
	{
	}
}

namespace SDK.DomainServices
{
	/// <summary>
	/// These details are correct as a snapshot of the payment made. This data record is REQUIRED by Inland Rev for 6 years.
	/// </summary>	
	[MetadataType(typeof(ViewEmployeePaymentHistoryEntityMetadata))]
	[AccessTableSource("view_employeepaymenthistory")]
	public class ViewEmployeePaymentHistoryEntity : IDomainEntity
	{
		// Implementation of: IDomainEntity
		private ViewEmployeePaymentHistoryIdentifier uid = new ViewEmployeePaymentHistoryIdentifier();
		/// <summary>
		/// The setter casts to ViewEmployeePaymentHistoryIdentifier, so assigning any other
		/// IIdentifier type throws InvalidCastException, while assigning null leaves uid null.
		/// </summary>
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			
			set
			{
				this.uid = (ViewEmployeePaymentHistoryIdentifier)value;
			}
		}

		// Implementation of: IDomainEntity
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Always returns the CompanyIdentifier created as a field initializer.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			
			// The assigned value is not stored; the setter only restores a fresh identifier when
			// uid is null, so Parent keeps returning the original CompanyIdentifier.
			set
			{			
				if(this.uid == null)
				{
					this.uid = new ViewEmployeePaymentHistoryIdentifier();
				}
			}
		}

		// Implementation of: IDomainEntity
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

		// Implementation of: IDomainEntity
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewEmployeePaymentHistoryIdentifier);
			}
		}

		// Implementation of: IDomainEntity
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		// Implementation of: IEntity
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Validate is an iterator, so this check runs only when the results are enumerated;
			// UID can be null only after it has been set to null.
			if(this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			
			// Results from EntityValidator follow the UID message and are yielded lazily, one at a
			// time.
			foreach(var result in EntityValidator.Validate(this, validationContext))
			{			
				yield return result;
			}
		}
	
		/// <summary>
		/// Numeric columns start at 0 and BIKFlag, UncrystallisedFundsFlag and DRFlag start false,
		/// so nullable amounts are 0 rather than null on a new entity. String columns such as
		/// HistoryRef, PaymentStatus and PaymentDescription stay null.
		/// </summary>
		public ViewEmployeePaymentHistoryEntity()
		{
			this.PaymentReference = 0;
			this.PaymentInstance = 0;
			this.PaymentHrsNoCur = 0;
			this.PaymentHrsNoHol = 0;
			this.PaymentRateAmtCur = 0;
			this.PaymentRateAmtHol = 0;
			this.PaymentAmtCur = 0;
			this.PaymentAmtHol = 0;
			this.PaymentAmtTotal = 0;
			this.PaymentValueTD = 0;
			this.BIKFlag = false;
			this.PaymentType = 0;
			this.TrivialReason = 0;
			this.UncrystallisedFundsFlag = false;
			this.DRFlag = false;
		}


		/// <summary>
		/// StringLength does not reject null, so a new entity's null HistoryRef passes this
		/// attribute; only a present value is length-checked.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("HistoryRef")]
		public virtual string HistoryRef
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentReference")]
		public virtual int PaymentReference
		{
			get;
			set;
		}

		/// <summary>
		/// Held as a short, unlike the int PaymentReference above.
		/// </summary>
		[AccessColumnSource("PaymentInstance")]
		public virtual short PaymentInstance
		{
			get;
			set;
		}

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("PaymentStatus")]
		public virtual string PaymentStatus
		{
			get;
			set;
		}

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("PaymentDescription")]
		public virtual string PaymentDescription
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentTaxFlag")]
		public virtual bool PaymentTaxFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentNICFlag")]
		public virtual bool PaymentNICFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentPensnFlag")]
		public virtual bool PaymentPensnFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentCCAEOFlag")]
		public virtual bool PaymentCCAEOFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentCTAEOFlag")]
		public virtual bool PaymentCTAEOFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentOtherAttachFlag")]
		public virtual bool PaymentOtherAttachFlag
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, yet the constructor sets 0, so null appears only if it is assigned explicitly
		/// or comes from loaded data.
		/// </summary>
		[AccessColumnSource("PaymentHrsNoCur")]
		public virtual Nullable<double> PaymentHrsNoCur
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentHrsNoHol")]
		public virtual Nullable<double> PaymentHrsNoHol
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentRateAmtCur")]
		public virtual Nullable<double> PaymentRateAmtCur
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentRateAmtHol")]
		public virtual Nullable<double> PaymentRateAmtHol
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentAmtCur")]
		public virtual Nullable<double> PaymentAmtCur
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentAmtHol")]
		public virtual Nullable<double> PaymentAmtHol
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentAmtTotal")]
		public virtual Nullable<double> PaymentAmtTotal
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentValueTD")]
		public virtual Nullable<double> PaymentValueTD
		{
			get;
			set;
		}

		[AccessColumnSource("BIKFlag")]
		public virtual bool BIKFlag
		{
			get;
			set;
		}

		/// <summary>
		/// Both PaymentType and TrivialReason are nullable shorts that the constructor sets to 0.
		/// </summary>
		[AccessColumnSource("PaymentType")]
		public virtual Nullable<short> PaymentType
		{
			get;
			set;
		}

		[AccessColumnSource("TrivialReason")]
		public virtual Nullable<short> TrivialReason
		{
			get;
			set;
		}

		[AccessColumnSource("UncrystallisedFundsFlag")]
		public virtual bool UncrystallisedFundsFlag
		{
			get;
			set;
		}

		[AccessColumnSource("DRFlag")]
		public virtual bool DRFlag
		{
			get;
			set;
		}
		
		/// <summary>
		/// Copies every column property; UID and Parent are not copied, so the clone gets the fresh
		/// identifier objects created by its own field initializers. String values are shared
		/// references, which is harmless because strings are immutable.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewEmployeePaymentHistoryEntity
			{
				HistoryRef = this.HistoryRef,
				PaymentReference = this.PaymentReference,
				PaymentInstance = this.PaymentInstance,
				PaymentStatus = this.PaymentStatus,
				PaymentDescription = this.PaymentDescription,
				PaymentTaxFlag = this.PaymentTaxFlag,
				PaymentNICFlag = this.PaymentNICFlag,
				PaymentPensnFlag = this.PaymentPensnFlag,
				PaymentCCAEOFlag = this.PaymentCCAEOFlag,
				PaymentCTAEOFlag = this.PaymentCTAEOFlag,
				PaymentOtherAttachFlag = this.PaymentOtherAttachFlag,
				PaymentHrsNoCur = this.PaymentHrsNoCur,
				PaymentHrsNoHol = this.PaymentHrsNoHol,
				PaymentRateAmtCur = this.PaymentRateAmtCur,
				PaymentRateAmtHol = this.PaymentRateAmtHol,
				PaymentAmtCur = this.PaymentAmtCur,
				PaymentAmtHol = this.PaymentAmtHol,
				PaymentAmtTotal = this.PaymentAmtTotal,
				PaymentValueTD = this.PaymentValueTD,
				BIKFlag = this.BIKFlag,
				PaymentType = this.PaymentType,
				TrivialReason = this.TrivialReason,
				UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
				DRFlag = this.DRFlag
			};
		}
		/// <summary>
		/// Starts from 37 and folds in each column value through Entity.Hash in declaration order,
		/// so changing any column changes the hash; an entity used as a hash key must not be
		/// modified while stored. UID and Parent are left out.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, HistoryRef);
			Entity.Hash(ref hash, PaymentReference);
			Entity.Hash(ref hash, PaymentInstance);
			Entity.Hash(ref hash, PaymentStatus);
			Entity.Hash(ref hash, PaymentDescription);
			Entity.Hash(ref hash, PaymentTaxFlag);
			Entity.Hash(ref hash, PaymentNICFlag);
			Entity.Hash(ref hash, PaymentPensnFlag);
			Entity.Hash(ref hash, PaymentCCAEOFlag);
			Entity.Hash(ref hash, PaymentCTAEOFlag);
			Entity.Hash(ref hash, PaymentOtherAttachFlag);
			Entity.Hash(ref hash, PaymentHrsNoCur);
			Entity.Hash(ref hash, PaymentHrsNoHol);
			Entity.Hash(ref hash, PaymentRateAmtCur);
			Entity.Hash(ref hash, PaymentRateAmtHol);
			Entity.Hash(ref hash, PaymentAmtCur);
			Entity.Hash(ref hash, PaymentAmtHol);
			Entity.Hash(ref hash, PaymentAmtTotal);
			Entity.Hash(ref hash, PaymentValueTD);
			Entity.Hash(ref hash, BIKFlag);
			Entity.Hash(ref hash, PaymentType);
			Entity.Hash(ref hash, TrivialReason);
			Entity.Hash(ref hash, UncrystallisedFundsFlag);
			Entity.Hash(ref hash, DRFlag);
			return hash;
		}
	}

}

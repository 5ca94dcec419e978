/*
 * Holds nineteen settable values projected from ViewEmployeeDeductionHistoryEntity, identified
 * through the base class by ViewEmployeeDeductionHistoryIdentifier. The constructor hands its
 * IState straight to the base class. Clone builds a new instance over the same State and copies
 * every property across. GetHashCode folds those same properties into one int through Entity.Hash.
 * Clone and GetHashCode each list the properties by hand, so a property added to the class is
 * neither copied nor hashed until it is added to both lists.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewEmployeeDeductionHistoryProjection : BaseProjectedDomainEntity<ViewEmployeeDeductionHistoryIdentifier>
	{
		public ViewEmployeeDeductionHistoryProjection(IState state) : base(state)
		{
		}
		public override Type EntityType { get { return typeof(ViewEmployeeDeductionHistoryEntity); } }

		/// <summary>
		/// Value-type properties are copied by assignment, so if the clone later changes
		/// DeductionAmtCur from 10.5 to 12, the original still reads 10.5. Strings are shared
		/// references, which is harmless because strings cannot be changed in place.
		/// </summary>
		public override object Clone()
		{
			// The clone is constructed with this instance's State rather than a new one, then
			// filled in by the object initializer.
			return new ViewEmployeeDeductionHistoryProjection(State)
			{
				
				HistoryRef = HistoryRef,
				DeductionReference = DeductionReference,
				DeductionInstance = DeductionInstance,
				DeductionStatus = DeductionStatus,
				DeductionDescription = DeductionDescription,
				DeductionTaxFlag = DeductionTaxFlag,
				DeductionNICFlag = DeductionNICFlag,
				DeductionPensnFlag = DeductionPensnFlag,
				DeductionCCAEOFlag = DeductionCCAEOFlag,
				DeductionCTAEOFlag = DeductionCTAEOFlag,
				DeductionOtherAttachFlag = DeductionOtherAttachFlag,
				DeductionHrsNoCur = DeductionHrsNoCur,
				DeductionHrsNoHol = DeductionHrsNoHol,
				DeductionRateAmtCur = DeductionRateAmtCur,
				DeductionRateAmtHol = DeductionRateAmtHol,
				DeductionAmtCur = DeductionAmtCur,
				DeductionAmtHol = DeductionAmtHol,
				DeductionAmtTotal = DeductionAmtTotal,
				DeductionValueTD = DeductionValueTD
			};
		}

		/// <summary>
		/// Starts from 37 and passes the running value by ref to Entity.Hash once per property, so
		/// the result depends on every listed value and on the sequence of calls; State plays no
		/// part.
		/// </summary>
		public override int GetHashCode()
		{
			var hash = 37;
			Entity.Hash(ref hash, HistoryRef);
			Entity.Hash(ref hash, DeductionReference);
			Entity.Hash(ref hash, DeductionInstance);
			Entity.Hash(ref hash, DeductionStatus);
			Entity.Hash(ref hash, DeductionDescription);
			// The six Boolean flags are non-nullable, so a fresh instance contributes false for
			// each of them rather than null.
			Entity.Hash(ref hash, DeductionTaxFlag);
			Entity.Hash(ref hash, DeductionNICFlag);
			Entity.Hash(ref hash, DeductionPensnFlag);
			Entity.Hash(ref hash, DeductionCCAEOFlag);
			Entity.Hash(ref hash, DeductionCTAEOFlag);
			Entity.Hash(ref hash, DeductionOtherAttachFlag);
			// From here to the end, every property is a nullable double and stays null until it is
			// set.
			Entity.Hash(ref hash, DeductionHrsNoCur);
			Entity.Hash(ref hash, DeductionHrsNoHol);
			Entity.Hash(ref hash, DeductionRateAmtCur);
			Entity.Hash(ref hash, DeductionRateAmtHol);
			Entity.Hash(ref hash, DeductionAmtCur);
			Entity.Hash(ref hash, DeductionAmtHol);
			Entity.Hash(ref hash, DeductionAmtTotal);
			Entity.Hash(ref hash, DeductionValueTD);
			// Clone copies exactly these nineteen values, so a clone hashes the same as its source
			// as long as Entity.Hash depends only on the values passed to it.
			return hash;
		}
		/// <summary>
		/// HistoryRef property
		///</summary>
		public virtual string HistoryRef { get; set; }
		/// <summary>
		/// DeductionReference property
		///</summary>
		public virtual Nullable<int> DeductionReference { get; set; }
		/// <summary>
		/// DeductionInstance property
		///</summary>
		public virtual Int16 DeductionInstance { get; set; }
		/// <summary>
		/// DeductionStatus property
		///</summary>
		public virtual string DeductionStatus { get; set; }
		/// <summary>
		/// DeductionDescription property
		///</summary>
		public virtual string DeductionDescription { get; set; }
		/// <summary>
		/// DeductionTaxFlag property
		///</summary>
		public virtual Boolean DeductionTaxFlag { get; set; }
		/// <summary>
		/// DeductionNICFlag property
		///</summary>
		public virtual Boolean DeductionNICFlag { get; set; }
		/// <summary>
		/// DeductionPensnFlag property
		///</summary>
		public virtual Boolean DeductionPensnFlag { get; set; }
		/// <summary>
		/// DeductionCCAEOFlag property
		///</summary>
		public virtual Boolean DeductionCCAEOFlag { get; set; }
		/// <summary>
		/// DeductionCTAEOFlag property
		///</summary>
		public virtual Boolean DeductionCTAEOFlag { get; set; }
		/// <summary>
		/// DeductionOtherAttachFlag property
		///</summary>
		public virtual Boolean DeductionOtherAttachFlag { get; set; }
		/// <summary>
		/// DeductionHrsNoCur property
		///</summary>
		public virtual Nullable<double> DeductionHrsNoCur { get; set; }
		/// <summary>
		/// DeductionHrsNoHol property
		///</summary>
		public virtual Nullable<double> DeductionHrsNoHol { get; set; }
		/// <summary>
		/// DeductionRateAmtCur property
		///</summary>
		public virtual Nullable<double> DeductionRateAmtCur { get; set; }
		/// <summary>
		/// DeductionRateAmtHol property
		///</summary>
		public virtual Nullable<double> DeductionRateAmtHol { get; set; }
		/// <summary>
		/// DeductionAmtCur property
		///</summary>
		public virtual Nullable<double> DeductionAmtCur { get; set; }
		/// <summary>
		/// DeductionAmtHol property
		///</summary>
		public virtual Nullable<double> DeductionAmtHol { get; set; }
		/// <summary>
		/// DeductionAmtTotal property
		///</summary>
		public virtual Nullable<double> DeductionAmtTotal { get; set; }
		/// <summary>
		/// DeductionValueTD property
		///</summary>
		public virtual Nullable<double> DeductionValueTD { get; set; }
	
	}
}

/*
 * Maps an employee deduction row of sgtbl_EmployeeDeduction to an entity keyed by an
 * EmployeeDeductionIdentifier, with the employee as its parent. Parent is not stored on its own:
 * it is rebuilt from the UID's Reference on every read, and a write only pushes Reference back
 * into the UID. Validate is a lazy iterator that puts a UID check ahead of whatever
 * EntityValidator reports. Clone and GetHashCode cover only the column-mapped amounts and flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class EmployeeDeductionEntityMetadata
    {
    }

    [AccessTableSource("sgtbl_EmployeeDeduction")]
    [MetadataType(typeof(EmployeeDeductionEntityMetadata))]
    public class EmployeeDeductionEntity : IDomainEntity, IDomainEntityAccessLevel
  {
		/// <summary>
		/// Both fields start non-null. The parent object is cached and overwritten by each Parent
		/// read, so every caller receives the same instance.
		/// </summary>
		private EmployeeDeductionIdentifier uid = new EmployeeDeductionIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// The explicit cast throws InvalidCastException for any other IIdentifier type, while
			// null passes through and leaves uid null.
			set { uid = (EmployeeDeductionIdentifier)value; }
		}

		public virtual IParentIdentifier Parent
		{
			get
			{
				if (this.uid != null)
				{
					this.parent.Reference = this.uid.Reference;
					
				}

				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					// Recreates a key when UID was set to null, so a parent can still be attached.
					this.uid = new EmployeeDeductionIdentifier();
				}
				// Only Reference is taken, and Instance and DeductionType of the key keep their
				// values. Null resets Reference to 0. A value that is not an EmployeeIdentifier
				// makes the as-cast yield null, and the member access then throws
				// NullReferenceException.
				this.uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : default(int);
			}
		}

		public virtual bool HasParent
		{
			get { return true; }
		}

		public virtual Type IdentityType
		{
			get { return typeof(EmployeeDeductionIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}

		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Nothing here runs until the result is enumerated. The null check can only fire after
			// UID was explicitly set to null, since the field starts populated.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			foreach (var result in EntityValidator.Validate<EmployeeDeductionEntity>(this, validationContext))
			{
				yield return result;
			}
		}

    /// <summary>
    /// Starts every amount at 0 rather than null and marks the deduction as in use.
    /// </summary>
    public EmployeeDeductionEntity()
    {
      this.DefaultHoursOrNumber = 0;
      this.DefaultRateOrAmount = 0;
      this.CurrentHoursOrNumber = 0;
      this.HrsNoHol = 0;
      this.CurrentRateOrAmount = 0;
      this.RateAmtHol = 0;
      this.AmtCur = 0;
      this.AmtHol = 0;
      this.AmtTotal = 0;
      this.InUse = true;
      this.TotalToDeduct = 0; 
    }
    public virtual Nullable<short> AccessLevel { get; set; }

    public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

    [AccessColumnSource("DefaultHrsNo")]
    public virtual Nullable<double> DefaultHoursOrNumber { get; set; }

    [AccessColumnSource("DefaultRateAmt")]
    public virtual Nullable<double> DefaultRateOrAmount { get; set; }

    [AccessColumnSource("HrsNoCur")]
    public virtual Nullable<double> CurrentHoursOrNumber { get; set; }

    [AccessColumnSource("HrsNoHol")]
    public virtual Nullable<double> HrsNoHol { get; set; }

    [AccessColumnSource("RateAmtCur")]
    public virtual Nullable<double> CurrentRateOrAmount { get; set; }

    [AccessColumnSource("RateAmtHol")]
    public virtual Nullable<double> RateAmtHol { get; set; }

    [AccessColumnSource("AmtCur")]
    public virtual Nullable<double> AmtCur { get; set; }

    [AccessColumnSource("AmtHol")]
    public virtual Nullable<double> AmtHol { get; set; }

    [AccessColumnSource("AmtTotal")]
    public virtual Nullable<double> AmtTotal { get; set; }

    [AccessColumnSource("InUse")]
    public virtual bool InUse { get; set; }

    [AccessColumnSource("TotalToDeduct")]
    public virtual Nullable<double> TotalToDeduct { get; set; }

    public virtual object Clone()
    {
      // The copy carries only these column values; its UID, parent, AccessLevel and PaymentPeriod
      // are those of a freshly constructed entity.
      return new EmployeeDeductionEntity
      {
        DefaultHoursOrNumber = this.DefaultHoursOrNumber,
        DefaultRateOrAmount = this.DefaultRateOrAmount,
        CurrentHoursOrNumber = this.CurrentHoursOrNumber,
        HrsNoHol = this.HrsNoHol,
        CurrentRateOrAmount = this.CurrentRateOrAmount,
        RateAmtHol = this.RateAmtHol,
        AmtCur = this.AmtCur,
        AmtHol = this.AmtHol,
        AmtTotal = this.AmtTotal,
        InUse = this.InUse,
        TotalToDeduct = this.TotalToDeduct
      };
    }

    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.DefaultHoursOrNumber);
      Entity.Hash(ref hash, this.DefaultRateOrAmount);
      Entity.Hash(ref hash, this.CurrentHoursOrNumber);
      Entity.Hash(ref hash, this.HrsNoHol);
      Entity.Hash(ref hash, this.CurrentRateOrAmount);
      Entity.Hash(ref hash, this.RateAmtHol);
      Entity.Hash(ref hash, this.AmtCur);
      Entity.Hash(ref hash, this.AmtHol);
      Entity.Hash(ref hash, this.AmtTotal);
      Entity.Hash(ref hash, this.InUse);
      Entity.Hash(ref hash, this.TotalToDeduct);

      return hash;
    }
  }
}

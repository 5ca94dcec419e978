/*
 * Entity for rows of the auto-enrolment bands view. Each row holds a lower threshold, an earnings
 * trigger and an upper threshold, first unsuffixed and then for the weekly, monthly, four-weekly
 * and two-weekly periods, plus the end of tax year, a valid-from date and a sequence number. A row
 * is keyed by an identifier with no key columns and owned by a CompanyIdentifier. Validate checks
 * that UID is present and then defers to the shared EntityValidator. Clone and GetHashCode both
 * walk all eighteen columns in declaration order.
 */
#region Using

using System;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{	
	/// <summary>
	/// The table-source attribute names the view the rows come from. The metadata class it points
	/// to is empty, so it adds no DataAnnotations rules.
	/// </summary>
	[AccessTableSource("view_autoenrolmentbands")]
	[MetadataType(typeof(ViewAutoEnrolmentBandsEntityMetadata))]
	public class ViewAutoEnrolmentBandsEntity : IDomainEntity
	{
		#region Foreign Keys
		private ViewAutoEnrolmentBandsIdentifier uid = new ViewAutoEnrolmentBandsIdentifier();
		/// <summary>
		/// The setter casts to ViewAutoEnrolmentBandsIdentifier, so any other IIdentifier type
		/// throws InvalidCastException, while null is stored as is.
		/// </summary>
		public virtual IIdentifier UID
		{
			get 
			{
				return uid;
			}
			set 
			{
				uid = (ViewAutoEnrolmentBandsIdentifier)value;
			}
		}
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent 
		{
			get
			{
				return parent;
			}
			set
			{
				if (uid == null)
				{
					uid = new ViewAutoEnrolmentBandsIdentifier();
				}
				
			}
		}
		
		/// <summary>
		/// Fixed at true, matching the CompanyIdentifier reported by ParentIdentityType.
		/// </summary>
		public virtual bool HasParent { get { return true; } }
		
		/// <summary>
		/// <para>The type of identity, i.e. ViewAutoEnrolmentBandsIdentifier</para>
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewAutoEnrolmentBandsIdentifier);
			}
		}
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}
		#endregion

		#region Validation
		/// <summary>
		/// This is a lazy iterator. The UID check can only fire after UID was explicitly set to
		/// null, because the field starts with a new identifier.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
		// Results from the shared validator follow any UID message, in the order that validator
		// yields them.
		foreach (var result in DomainServices.EntityValidator.Validate<ViewAutoEnrolmentBandsEntity>(this, validationContext))
		{
			yield return result;
		}

		}
		#endregion
		#region Implementation of ICloneable
		/// <summary>
		/// The new instance's constructor sets SequenceID to 0, and the initialiser then overwrites
		/// it with this entity's value, so a null SequenceID stays null in the copy. UID and Parent
		/// come from the field initialisers, not from this entity.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewAutoEnrolmentBandsEntity
			{	
				LowerThreshold = this.LowerThreshold,
				EarningsTrigger = this.EarningsTrigger,
				UpperThreshold = this.UpperThreshold,
				LowerThresholdWeekly = this.LowerThresholdWeekly,
				EarningsTriggerWeekly = this.EarningsTriggerWeekly,
				UpperThresholdWeekly = this.UpperThresholdWeekly,
				LowerThresholdMonthly = this.LowerThresholdMonthly,
				EarningsTriggerMonthly = this.EarningsTriggerMonthly,
				UpperThresholdMonthly = this.UpperThresholdMonthly,
				LowerThresholdFourWeekly = this.LowerThresholdFourWeekly,
				EarningsTriggerFourWeekly = this.EarningsTriggerFourWeekly,
				UpperThresholdFourWeekly = this.UpperThresholdFourWeekly,
				LowerThresholdTwoWeekly = this.LowerThresholdTwoWeekly,
				EarningsTriggerTwoWeekly = this.EarningsTriggerTwoWeekly,
				UpperThresholdTwoWeekly = this.UpperThresholdTwoWeekly,
				EndOfTaxYear = this.EndOfTaxYear,
				ValidFrom = this.ValidFrom,
				SequenceID = this.SequenceID
			
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Seeds 37 and threads it by reference through Entity.Hash for each of the eighteen
		/// columns in declaration order. A column added to the class but not listed here does not
		/// affect the hash.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.LowerThreshold);
			Entity.Hash(ref result, this.EarningsTrigger);
			Entity.Hash(ref result, this.UpperThreshold);
			Entity.Hash(ref result, this.LowerThresholdWeekly);
			Entity.Hash(ref result, this.EarningsTriggerWeekly);
			Entity.Hash(ref result, this.UpperThresholdWeekly);
			Entity.Hash(ref result, this.LowerThresholdMonthly);
			Entity.Hash(ref result, this.EarningsTriggerMonthly);
			Entity.Hash(ref result, this.UpperThresholdMonthly);
			Entity.Hash(ref result, this.LowerThresholdFourWeekly);
			Entity.Hash(ref result, this.EarningsTriggerFourWeekly);
			Entity.Hash(ref result, this.UpperThresholdFourWeekly);
			Entity.Hash(ref result, this.LowerThresholdTwoWeekly);
			Entity.Hash(ref result, this.EarningsTriggerTwoWeekly);
			Entity.Hash(ref result, this.UpperThresholdTwoWeekly);
			Entity.Hash(ref result, this.EndOfTaxYear);
			Entity.Hash(ref result, this.ValidFrom);
			Entity.Hash(ref result, this.SequenceID);
		
			return result;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Each threshold and trigger is a nullable double, and the constructor leaves all of them
		/// null.
		/// </summary>
		[AccessColumnSource("LowerThreshold")]
		public virtual double? LowerThreshold { get; set; }

		[AccessColumnSource("EarningsTrigger")]
		public virtual double? EarningsTrigger { get; set; }

		[AccessColumnSource("UpperThreshold")]
		public virtual double? UpperThreshold { get; set; }

		[AccessColumnSource("LowerThresholdWeekly")]
		public virtual double? LowerThresholdWeekly { get; set; }

		[AccessColumnSource("EarningsTriggerWeekly")]
		public virtual double? EarningsTriggerWeekly { get; set; }

		[AccessColumnSource("UpperThresholdWeekly")]
		public virtual double? UpperThresholdWeekly { get; set; }

		[AccessColumnSource("LowerThresholdMonthly")]
		public virtual double? LowerThresholdMonthly { get; set; }

		[AccessColumnSource("EarningsTriggerMonthly")]
		public virtual double? EarningsTriggerMonthly { get; set; }

		[AccessColumnSource("UpperThresholdMonthly")]
		public virtual double? UpperThresholdMonthly { get; set; }

		[AccessColumnSource("LowerThresholdFourWeekly")]
		public virtual double? LowerThresholdFourWeekly { get; set; }

		[AccessColumnSource("EarningsTriggerFourWeekly")]
		public virtual double? EarningsTriggerFourWeekly { get; set; }

		[AccessColumnSource("UpperThresholdFourWeekly")]
		public virtual double? UpperThresholdFourWeekly { get; set; }

		[AccessColumnSource("LowerThresholdTwoWeekly")]
		public virtual double? LowerThresholdTwoWeekly { get; set; }

		[AccessColumnSource("EarningsTriggerTwoWeekly")]
		public virtual double? EarningsTriggerTwoWeekly { get; set; }

		[AccessColumnSource("UpperThresholdTwoWeekly")]
		public virtual double? UpperThresholdTwoWeekly { get; set; }

		/// <summary>
		/// Both dates are nullable and start null on a new entity.
		/// </summary>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime? EndOfTaxYear { get; set; }

		[AccessColumnSource("ValidFrom")]
		public virtual DateTime? ValidFrom { get; set; }

		[AccessColumnSource("SequenceID")]
		public virtual int? SequenceID { get; set; }

		#endregion
		#region Constructor (sets defaults)
		/// <summary>
		/// A new entity starts with SequenceID 0 instead of null; every other column starts null.
		/// </summary>
		public ViewAutoEnrolmentBandsEntity()
		{	
			this.SequenceID = 0;
		}
		#endregion
		#region Id Columns
		#endregion
		#region Accumulators
		#endregion
	}
}

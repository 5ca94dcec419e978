using System;
using System.Diagnostics.CodeAnalysis;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
	//A projected domain entity for a payment type.
	public class PaymentType : BaseProjectedDomainEntity<PaymentTypeIdentifier>
	{
		//Constructs a projected domain entity for a payment type in the specified state.
		//Param: state	The state of this projected entity.
		public PaymentType(IState state)
			 : base(state)
		{
		}

		//Gets the type of the entity being projected.
		public override Type EntityType => typeof(PaymentTypeEntity);

		/// <summary>
		/// Gets or sets the reference for the Payment Type
		/// </summary>
		public Int32 Reference { get; set; }

		/// <summary>
		///Gets or sets the description of the payment type
		/// </summary>
		public String Description { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this is a qualifying payment (in respect of pensions)
		/// </summary>
		public Boolean QualifyingEarnings { get; set; }

		/// <summary>
		/// Pay element classification; the tax and NI treatments follow as separate properties.
		/// </summary>
		public PayElementTypes PayElementType { get; set; }

		public PayElementCalculationType TaxCalculation { get; set; }

		public PayElementCalculationType NICalculation { get; set; }

		public Boolean BIKFlag { get; set; }

		public PaymentSubType SubType { get; set; }

		/// <summary>
		/// Clones this projected entity.
		/// </summary>
		public override Object Clone()
		{
			return new PaymentType(State)
			{
				Reference = Reference,
				Description = Description,
				QualifyingEarnings = QualifyingEarnings,
				PayElementType = PayElementType,
				TaxCalculation = TaxCalculation,
				NICalculation = NICalculation,
				BIKFlag = BIKFlag,
				SubType = SubType,
			};
		}

		//Returns a hash code for this projected entity.
		public override Int32 GetHashCode()
		{
			// The hash combines the reference, description, flags, calculations and subtype.
			Int32 hash = 37;
			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, Description);
			Entity.Hash(ref hash, QualifyingEarnings);
			Entity.Hash(ref hash, TaxCalculation);
			Entity.Hash(ref hash, NICalculation);
			Entity.Hash(ref hash, BIKFlag);
			Entity.Hash(ref hash, SubType);
			return hash;
		}

		/// <summary>
		/// Benefit-in-kind elements never count toward qualifying earnings.
		/// </summary>
		[SuppressMessage("ReSharper", "StringLiteralTypo")]
		public Boolean SupportsQualifyingEarnings
		{
			get
			{
				if (BIKFlag)
				{
					return false;
				}

				// The listed deduction, pension, statutory and student loan subtypes are excluded.
				// Every other subtype, including any added later, counts as qualifying.
				switch (SubType)
				{
					case PaymentSubType.PayDeduction:
					case PaymentSubType.NonPayDeduction:
					case PaymentSubType.OccupationalPensionOrRetirementAnnuities:
					case PaymentSubType.SSPorSMP:
					case PaymentSubType.StatutoryParentalBereavementPay:
					case PaymentSubType.StudentLoanRepaymentsPlanType1Type2Or4:
						return false;
				}

				return true;
			}
		}
	}
}

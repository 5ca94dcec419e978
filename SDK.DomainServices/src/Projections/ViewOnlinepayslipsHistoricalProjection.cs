/*
 * Represents a projection tied to ViewOnlinepayslipsHistoricalEntity as one flat record of
 * settable properties. These are leading strings, a leaver date, many nullable double amounts, and
 * repeated reference, description and total groups for payments, deductions, attachments and
 * loans. The constructor only hands IState to the base class; Clone and GetHashCode then each walk
 * every property in declaration order. Those three lists must be kept aligned: a property added to
 * the region but not to Clone is dropped from copies, and one not added to GetHashCode never
 * reaches Entity.Hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewOnlinepayslipsHistoricalProjection : BaseProjectedDomainEntity<ViewOnlinepayslipsHistoricalIdentifier>
	{
		/// <summary>
		/// Holds no logic of its own; the state object is passed straight to
		/// BaseProjectedDomainEntity.
		/// </summary>
		public ViewOnlinepayslipsHistoricalProjection(IState state) : base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				// Returns the entity type the projection maps to, so a caller reading it gets
				// ViewOnlinepayslipsHistoricalEntity rather than this class.
				return typeof(ViewOnlinepayslipsHistoricalEntity);
			}
		}

		public override object Clone()
		{
			// Creates the copy with this instance's State and then assigns each property in
			// declaration order. Strings are immutable and the nullable numbers and date are value
			// types, so setting a property on the clone never changes the original's properties.
			return new ViewOnlinepayslipsHistoricalProjection(this.State)
			{
				Paye = this.Paye,
				EmailAddress = this.EmailAddress,
				Title = this.Title,
				Forename = this.Forename,
				Surname = this.Surname,
				Line1 = this.Line1,
				Line2 = this.Line2,
				Line3 = this.Line3,
				Line4 = this.Line4,
				Line5 = this.Line5,
				Country = this.Country,
				Postcode = this.Postcode,
				Ni = this.Ni,
				LeaverDate = this.LeaverDate,
				TaxPaid = this.TaxPaid,
				TotalAttachmentCosts = this.TotalAttachmentCosts,
				NationalInsurance = this.NationalInsurance,
				Pension = this.Pension,
				Avc = this.Avc,
				Apc = this.Apc,
				Studentloan = this.Studentloan,
				Postgraduateloan = this.Postgraduateloan,
				HolidayFundPaid = this.HolidayFundPaid,
				HolidayPay = this.HolidayPay,
				Ssp = this.Ssp,
				Pp = this.Pp,
				SalarySacrificeAmount = this.SalarySacrificeAmount,
				TaxCode = this.TaxCode,
				Department = this.Department,
				PaymentMethod = this.PaymentMethod,
				PaymentPeriod = this.PaymentPeriod,
				TotalGross = this.TotalGross,
				GrossForTax = this.GrossForTax,
				EarningsForNI = this.EarningsForNI,
				PensionsInc = this.PensionsInc,
				EmployerNI = this.EmployerNI,
				EmployerPensionInc = this.EmployerPensionInc,
				HolidayFundAccrued = this.HolidayFundAccrued,
				HolidayFundCF = this.HolidayFundCF,
				TotalGrossTD = this.TotalGrossTD,
				GrossForTaxTD = this.GrossForTaxTD,
				TaxPaidTD = this.TaxPaidTD,
				EarningsForNITD = this.EarningsForNITD,
				Nitd = this.Nitd,
				EmployerNITD = this.EmployerNITD,
				PayslipComment = this.PayslipComment,
				RndNetPay = this.RndNetPay,
				HolidayTakenTD = this.HolidayTakenTD,
				HolidayRemainingTD = this.HolidayRemainingTD,
				PaymentReference = this.PaymentReference,
				PaymentDescription = this.PaymentDescription,
				PaymentHours = this.PaymentHours,
				PaymentRate = this.PaymentRate,
				PaymentTotal = this.PaymentTotal,
				DeductionReference = this.DeductionReference,
				DeductionDescription = this.DeductionDescription,
				DeductionHours = this.DeductionHours,
				DeductionRate = this.DeductionRate,
				DeductionTotal = this.DeductionTotal,
				AttachReference = this.AttachReference,
				AttachmentDescription = this.AttachmentDescription,
				AttachmentTotal = this.AttachmentTotal,
				LoanReference = this.LoanReference,
				LoanDescription = this.LoanDescription,
				LoanTotal = this.LoanTotal,
				PaymentInstance = this.PaymentInstance,
				DeductionInstance = this.DeductionInstance,
				AttachInstance = this.AttachInstance,
				LoanInstance = this.LoanInstance
			};
		}

		public override int GetHashCode()
		{
			// rt starts at 37 and every Entity.Hash call receives it by reference, so each call
			// works on the value left by the previous one and the sequence below is one running
			// accumulation.
			int rt = 37;

			// The leading strings, Paye through Ni, come first, matching their position in Clone
			// and in the property region.
			Entity.Hash(ref rt, this.Paye);
			Entity.Hash(ref rt, this.EmailAddress);
			Entity.Hash(ref rt, this.Title);
			Entity.Hash(ref rt, this.Forename);
			Entity.Hash(ref rt, this.Surname);
			Entity.Hash(ref rt, this.Line1);
			Entity.Hash(ref rt, this.Line2);
			Entity.Hash(ref rt, this.Line3);
			Entity.Hash(ref rt, this.Line4);
			Entity.Hash(ref rt, this.Line5);
			Entity.Hash(ref rt, this.Country);
			Entity.Hash(ref rt, this.Postcode);
			Entity.Hash(ref rt, this.Ni);
			// LeaverDate is the only date property; it is hashed between the string block and the
			// run of double amounts.
			Entity.Hash(ref rt, this.LeaverDate);
			// The amounts from TaxPaid to SalarySacrificeAmount are all nullable doubles.
			Entity.Hash(ref rt, this.TaxPaid);
			Entity.Hash(ref rt, this.TotalAttachmentCosts);
			Entity.Hash(ref rt, this.NationalInsurance);
			Entity.Hash(ref rt, this.Pension);
			Entity.Hash(ref rt, this.Avc);
			Entity.Hash(ref rt, this.Apc);
			Entity.Hash(ref rt, this.Studentloan);
			Entity.Hash(ref rt, this.Postgraduateloan);
			Entity.Hash(ref rt, this.HolidayFundPaid);
			Entity.Hash(ref rt, this.HolidayPay);
			Entity.Hash(ref rt, this.Ssp);
			Entity.Hash(ref rt, this.Pp);
			Entity.Hash(ref rt, this.SalarySacrificeAmount);
			// Four strings interrupt the numeric run here, following declaration order rather than
			// grouping by type.
			Entity.Hash(ref rt, this.TaxCode);
			Entity.Hash(ref rt, this.Department);
			Entity.Hash(ref rt, this.PaymentMethod);
			Entity.Hash(ref rt, this.PaymentPeriod);
			Entity.Hash(ref rt, this.TotalGross);
			Entity.Hash(ref rt, this.GrossForTax);
			Entity.Hash(ref rt, this.EarningsForNI);
			Entity.Hash(ref rt, this.PensionsInc);
			Entity.Hash(ref rt, this.EmployerNI);
			Entity.Hash(ref rt, this.EmployerPensionInc);
			Entity.Hash(ref rt, this.HolidayFundAccrued);
			Entity.Hash(ref rt, this.HolidayFundCF);
			// The TD properties follow as a block, again in the order declared.
			Entity.Hash(ref rt, this.TotalGrossTD);
			Entity.Hash(ref rt, this.GrossForTaxTD);
			Entity.Hash(ref rt, this.TaxPaidTD);
			Entity.Hash(ref rt, this.EarningsForNITD);
			Entity.Hash(ref rt, this.Nitd);
			Entity.Hash(ref rt, this.EmployerNITD);
			Entity.Hash(ref rt, this.PayslipComment);
			Entity.Hash(ref rt, this.RndNetPay);
			Entity.Hash(ref rt, this.HolidayTakenTD);
			Entity.Hash(ref rt, this.HolidayRemainingTD);
			// From here each item group is hashed as reference, description, then amounts, and the
			// four Instance values close the sequence.
			Entity.Hash(ref rt, this.PaymentReference);
			Entity.Hash(ref rt, this.PaymentDescription);
			Entity.Hash(ref rt, this.PaymentHours);
			Entity.Hash(ref rt, this.PaymentRate);
			Entity.Hash(ref rt, this.PaymentTotal);
			Entity.Hash(ref rt, this.DeductionReference);
			Entity.Hash(ref rt, this.DeductionDescription);
			Entity.Hash(ref rt, this.DeductionHours);
			Entity.Hash(ref rt, this.DeductionRate);
			Entity.Hash(ref rt, this.DeductionTotal);
			Entity.Hash(ref rt, this.AttachReference);
			Entity.Hash(ref rt, this.AttachmentDescription);
			Entity.Hash(ref rt, this.AttachmentTotal);
			Entity.Hash(ref rt, this.LoanReference);
			Entity.Hash(ref rt, this.LoanDescription);
			Entity.Hash(ref rt, this.LoanTotal);
			Entity.Hash(ref rt, this.PaymentInstance);
			Entity.Hash(ref rt, this.DeductionInstance);
			Entity.Hash(ref rt, this.AttachInstance);
			Entity.Hash(ref rt, this.LoanInstance);

			return rt;
		}

		#region Properties

		/// <summary>
		/// All string properties may be null; nothing in this class checks or defaults them.
		/// </summary>
		public virtual string Paye { get; set; }

		public virtual string EmailAddress { get; set; }

		public virtual string Title { get; set; }

		public virtual string Forename { get; set; }

		public virtual string Surname { get; set; }

		/// <summary>
		/// Line1 to Line5 are five separate properties rather than a collection, so each is copied
		/// and hashed on its own.
		/// </summary>
		public virtual string Line1 { get; set; }

		public virtual string Line2 { get; set; }

		public virtual string Line3 { get; set; }

		public virtual string Line4 { get; set; }

		public virtual string Line5 { get; set; }

		public virtual string Country { get; set; }

		public virtual string Postcode { get; set; }

		public virtual string Ni { get; set; }

		/// <summary>
		/// Declared with System.DateTime written out in full. It is the same type as DateTime, so
		/// the nullable date copies and hashes like any other value.
		/// </summary>
		public virtual Nullable<System.DateTime> LeaverDate { get; set; }

		/// <summary>
		/// For every Nullable&lt;Double&gt; property here, null is a distinct state from 0.0, and
		/// Clone carries nulls across unchanged.
		/// </summary>
		public virtual Nullable<Double> TaxPaid { get; set; }

		public virtual Nullable<Double> TotalAttachmentCosts { get; set; }

		public virtual Nullable<Double> NationalInsurance { get; set; }

		public virtual Nullable<Double> Pension { get; set; }

		public virtual Nullable<Double> Avc { get; set; }

		public virtual Nullable<Double> Apc { get; set; }

		public virtual Nullable<Double> Studentloan { get; set; }

		public virtual Nullable<Double> Postgraduateloan { get; set; }

		public virtual Nullable<Double> HolidayFundPaid { get; set; }

		public virtual Nullable<Double> HolidayPay { get; set; }

		public virtual Nullable<Double> Ssp { get; set; }

		public virtual Nullable<Double> Pp { get; set; }

		public virtual Nullable<Double> SalarySacrificeAmount { get; set; }

		public virtual string TaxCode { get; set; }

		public virtual string Department { get; set; }

		public virtual string PaymentMethod { get; set; }

		public virtual string PaymentPeriod { get; set; }

		public virtual Nullable<Double> TotalGross { get; set; }

		public virtual Nullable<Double> GrossForTax { get; set; }

		public virtual Nullable<Double> EarningsForNI { get; set; }

		public virtual Nullable<Double> PensionsInc { get; set; }

		public virtual Nullable<Double> EmployerNI { get; set; }

		public virtual Nullable<Double> EmployerPensionInc { get; set; }

		public virtual Nullable<Double> HolidayFundAccrued { get; set; }

		public virtual Nullable<Double> HolidayFundCF { get; set; }

		/// <summary>
		/// No property in this class is computed from another; values such as TotalGrossTD are
		/// stored as set by whoever fills the projection.
		/// </summary>
		public virtual Nullable<Double> TotalGrossTD { get; set; }

		public virtual Nullable<Double> GrossForTaxTD { get; set; }

		public virtual Nullable<Double> TaxPaidTD { get; set; }

		public virtual Nullable<Double> EarningsForNITD { get; set; }

		public virtual Nullable<Double> Nitd { get; set; }

		public virtual Nullable<Double> EmployerNITD { get; set; }

		public virtual string PayslipComment { get; set; }

		public virtual Nullable<Double> RndNetPay { get; set; }

		public virtual Nullable<Double> HolidayTakenTD { get; set; }

		public virtual Nullable<Double> HolidayRemainingTD { get; set; }

		/// <summary>
		/// Each item group pairs a nullable int reference with a string description. Payments and
		/// deductions also carry hours and rate, while attachments and loans carry only a total.
		/// </summary>
		public virtual Nullable<int> PaymentReference { get; set; }

		public virtual string PaymentDescription { get; set; }

		/// <summary>
		/// PaymentTotal is a separate stored value, and no code here multiplies PaymentHours by
		/// PaymentRate, so any relation among the three is kept by whoever sets them.
		/// </summary>
		public virtual Nullable<Double> PaymentHours { get; set; }

		public virtual Nullable<Double> PaymentRate { get; set; }

		public virtual Nullable<Double> PaymentTotal { get; set; }

		public virtual Nullable<int> DeductionReference { get; set; }

		public virtual string DeductionDescription { get; set; }

		public virtual Nullable<Double> DeductionHours { get; set; }

		public virtual Nullable<Double> DeductionRate { get; set; }

		public virtual Nullable<Double> DeductionTotal { get; set; }

		public virtual Nullable<int> AttachReference { get; set; }

		public virtual string AttachmentDescription { get; set; }

		public virtual Nullable<Double> AttachmentTotal { get; set; }

		public virtual Nullable<int> LoanReference { get; set; }

		public virtual string LoanDescription { get; set; }

		public virtual Nullable<Double> LoanTotal { get; set; }

		/// <summary>
		/// The instance properties are nullable short except LoanInstance, which is a nullable int,
		/// so code moving values between them must convert.
		/// </summary>
		public virtual Nullable<short> PaymentInstance { get; set; }

		public virtual Nullable<short> DeductionInstance { get; set; }

		public virtual Nullable<short> AttachInstance { get; set; }

		public virtual Nullable<int> LoanInstance { get; set; }

		#endregion

	}
}

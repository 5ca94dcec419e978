namespace SDK.DomainServices.Projections {

	/// <summary>
	/// Flat, read-only payslip view. Each instance holds one employee's address, pay, deductions
	/// and year-to-date totals, plus one payment, deduction, attachment and loan line. The Instance
	/// and Ref properties tell those lines apart, so several instances can share the same employee
	/// and payslip fields.
	/// </summary>
	public class ViewOnlinepayslipsProjection : BaseProjectedDomainEntity<ViewOnlinepayslipsIdentifier> {

		/// <summary>
		/// The state is passed straight to the base class and is not checked here. Clone hands the
		/// same state object to the copy, so a copy and its source share it.
		/// </summary>
		public ViewOnlinepayslipsProjection(Interfaces.IState state)
			: base(state) {
		}

		/// <summary>
		/// Names the entity type this view maps to. Any code that looks up the entity from the view
		/// depends on this staying in step with the entity class.
		/// </summary>
		public override System.Type EntityType {
			get {
				return typeof(ViewOnlinepayslipsEntity);
			}
		}

		/// <summary>
		/// Builds a new view on the same state and copies every property one by one. Strings are
		/// immutable and the rest are value types or nullable value types, so the copy cannot
		/// change the source through a shared member. A property added to the class but left out
		/// here keeps its default in the copy, which makes the copy differ from the source in the
		/// hash.
		/// </summary>
		public override object Clone() {
			return new ViewOnlinepayslipsProjection(this.State) { 
				EmailAddress = this.EmailAddress,
				Reference = this.Reference,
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
				ProcessDate = this.ProcessDate,
				PayslipUUID = this.PayslipUUID,
				Taxpaid = this.Taxpaid,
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
				PensionIncTD = this.PensionIncTD,
				EmployerNITD = this.EmployerNITD,
				EmployerPensionTD = this.EmployerPensionTD,
				EmployeePensionAPCTD = this.EmployeePensionAPCTD,
				EmployerPensionAPCTD = this.EmployerPensionAPCTD,
				PayslipComment = this.PayslipComment,
				RndNetPay = this.RndNetPay,
				HolidayTakenTD = this.HolidayTakenTD,
				HolidayRemainingTD = this.HolidayRemainingTD,
				PaymentRef = this.PaymentRef,
				PaymentDescription = this.PaymentDescription,
				PaymentHours = this.PaymentHours,
				PaymentRate = this.PaymentRate,
				PaymentTotal = this.PaymentTotal,
				DeductionRef = this.DeductionRef,
				DeductionDescription = this.DeductionDescription,
				DeductionHours = this.DeductionHours,
				DeductionRate = this.DeductionRate,
				DeductionTotal = this.DeductionTotal,
				AttachmentReference = this.AttachmentReference,
				AttachmentDescription = this.AttachmentDescription,
				AttachmentTotal = this.AttachmentTotal,
				LoanReference = this.LoanReference,
				LoanDescription = this.LoanDescription,
				LoanTotal = this.LoanTotal,
				LoanTotalTD = this.LoanTotalTD,
				PaymentInstance = this.PaymentInstance,
				DeductionInstance = this.DeductionInstance,
				AttachInstance = this.AttachInstance,
				LoanInstance = this.LoanInstance
			};
		}

		/// <summary>
		/// Combines every property, in declaration order, into one value, starting from the seed
		/// 37. Each step folds one more property into the running hash, so the same values in a
		/// different order can give a different result. If a property is added, it belongs both
		/// here and in Clone, or two views that differ only in that property hash alike.
		/// </summary>
		public override int GetHashCode() {
			// The seed is fixed, so two views with the same property values always start from the
			// same number and end on the same hash.
			int hash = 37;
			// All the inputs are settable, so changing a property after the view is stored in a
			// hashed collection changes its hash. The collection will then no longer find it under
			// the new value.
			Entity.Hash(ref hash, EmailAddress);
			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, Title);
			Entity.Hash(ref hash, Forename);
			Entity.Hash(ref hash, Surname);
			Entity.Hash(ref hash, Line1);
			Entity.Hash(ref hash, Line2);
			Entity.Hash(ref hash, Line3);
			Entity.Hash(ref hash, Line4);
			Entity.Hash(ref hash, Line5);
			Entity.Hash(ref hash, Country);
			Entity.Hash(ref hash, Postcode);
			Entity.Hash(ref hash, Ni);
			Entity.Hash(ref hash, LeaverDate);
			Entity.Hash(ref hash, ProcessDate);
			// The identifier of the payslip is just one input among many. Two views with the same
			// identifier but any other differing field, such as another payment line, hash
			// differently.
			Entity.Hash(ref hash, PayslipUUID);
			Entity.Hash(ref hash, Taxpaid);
			Entity.Hash(ref hash, TotalAttachmentCosts);
			Entity.Hash(ref hash, NationalInsurance);
			Entity.Hash(ref hash, Pension);
			Entity.Hash(ref hash, Avc);
			Entity.Hash(ref hash, Apc);
			Entity.Hash(ref hash, Studentloan);
			Entity.Hash(ref hash, Postgraduateloan);
			Entity.Hash(ref hash, HolidayFundPaid);
			Entity.Hash(ref hash, HolidayPay);
			Entity.Hash(ref hash, Ssp);
			Entity.Hash(ref hash, Pp);
			Entity.Hash(ref hash, SalarySacrificeAmount);
			Entity.Hash(ref hash, TaxCode);
			Entity.Hash(ref hash, Department);
			Entity.Hash(ref hash, PaymentMethod);
			Entity.Hash(ref hash, PaymentPeriod);
			Entity.Hash(ref hash, TotalGross);
			Entity.Hash(ref hash, GrossForTax);
			Entity.Hash(ref hash, EarningsForNI);
			Entity.Hash(ref hash, PensionsInc);
			Entity.Hash(ref hash, EmployerNI);
			Entity.Hash(ref hash, EmployerPensionInc);
			Entity.Hash(ref hash, HolidayFundAccrued);
			Entity.Hash(ref hash, HolidayFundCF);
			// The year-to-date totals are hashed alongside the per-period amounts. Views from
			// different periods of the same employee therefore normally hash apart even when the
			// period pay matches.
			Entity.Hash(ref hash, TotalGrossTD);
			Entity.Hash(ref hash, GrossForTaxTD);
			Entity.Hash(ref hash, TaxPaidTD);
			Entity.Hash(ref hash, EarningsForNITD);
			Entity.Hash(ref hash, Nitd);
			Entity.Hash(ref hash, PensionIncTD);
			Entity.Hash(ref hash, EmployerNITD);
			Entity.Hash(ref hash, EmployerPensionTD);
			Entity.Hash(ref hash, EmployeePensionAPCTD);
			Entity.Hash(ref hash, EmployerPensionAPCTD);
			Entity.Hash(ref hash, PayslipComment);
			Entity.Hash(ref hash, RndNetPay);
			Entity.Hash(ref hash, HolidayTakenTD);
			Entity.Hash(ref hash, HolidayRemainingTD);
			// The payment, deduction, attachment and loan line fields come last. Null references
			// or values on rows without such a line still take part in the hash.
			Entity.Hash(ref hash, PaymentRef);
			Entity.Hash(ref hash, PaymentDescription);
			Entity.Hash(ref hash, PaymentHours);
			Entity.Hash(ref hash, PaymentRate);
			Entity.Hash(ref hash, PaymentTotal);
			Entity.Hash(ref hash, DeductionRef);
			Entity.Hash(ref hash, DeductionDescription);
			Entity.Hash(ref hash, DeductionHours);
			Entity.Hash(ref hash, DeductionRate);
			Entity.Hash(ref hash, DeductionTotal);
			Entity.Hash(ref hash, AttachmentReference);
			Entity.Hash(ref hash, AttachmentDescription);
			Entity.Hash(ref hash, AttachmentTotal);
			Entity.Hash(ref hash, LoanReference);
			Entity.Hash(ref hash, LoanDescription);
			Entity.Hash(ref hash, LoanTotal);
			Entity.Hash(ref hash, LoanTotalTD);
			// The Instance fields are hashed too. Two rows that repeat the same line with
			// different Instance values stay distinct.
			Entity.Hash(ref hash, PaymentInstance);
			Entity.Hash(ref hash, DeductionInstance);
			Entity.Hash(ref hash, AttachInstance);
			Entity.Hash(ref hash, LoanInstance);
			return hash;
		}

		/// <summary>
		///   Gets or sets EmailAddress.
		/// </summary>
		public virtual string EmailAddress { get; set; }

		/// <summary>
		///   Gets or sets Reference.
		/// </summary>
		public virtual int Reference { get; set; }

		/// <summary>
		///   Gets or sets Title.
		/// </summary>
		public virtual string Title { get; set; }

		/// <summary>
		///   Gets or sets Forename.
		/// </summary>
		public virtual string Forename { get; set; }

		/// <summary>
		///   Gets or sets Surname.
		/// </summary>
		public virtual string Surname { get; set; }

		/// <summary>
		///   Gets or sets Line1.
		/// </summary>
		public virtual string Line1 { get; set; }

		/// <summary>
		///   Gets or sets Line2.
		/// </summary>
		public virtual string Line2 { get; set; }

		/// <summary>
		///   Gets or sets Line3.
		/// </summary>
		public virtual string Line3 { get; set; }

		/// <summary>
		///   Gets or sets Line4.
		/// </summary>
		public virtual string Line4 { get; set; }

		/// <summary>
		///   Gets or sets Line5.
		/// </summary>
		public virtual string Line5 { get; set; }

		/// <summary>
		///   Gets or sets Country.
		/// </summary>
		public virtual string Country { get; set; }

		/// <summary>
		///   Gets or sets Postcode.
		/// </summary>
		public virtual string Postcode { get; set; }

		/// <summary>
		///   Gets or sets Ni.
		/// </summary>
		public virtual string Ni { get; set; }

		/// <summary>
		///   Gets or sets LeaverDate.
		/// </summary>
		public virtual System.DateTime? LeaverDate { get; set; }

		/// <summary>
		///   Gets or sets ProcessDate.
		/// </summary>
		public virtual System.DateTime? ProcessDate { get; set; }

		/// <summary>
		///   Gets or sets PayslipUUID.
		/// </summary>
		public virtual string PayslipUUID { get; set; }

		/// <summary>
		///   Gets or sets Taxpaid.
		/// </summary>
		public virtual double? Taxpaid { get; set; }

		/// <summary>
		///   Gets or sets TotalAttachmentCosts.
		/// </summary>
		public virtual double? TotalAttachmentCosts { get; set; }

		/// <summary>
		///   Gets or sets NationalInsurance.
		/// </summary>
		public virtual double? NationalInsurance { get; set; }

		/// <summary>
		///   Gets or sets Pension.
		/// </summary>
		public virtual double? Pension { get; set; }

		/// <summary>
		///   Gets or sets Avc.
		/// </summary>
		public virtual double? Avc { get; set; }

		/// <summary>
		///   Gets or sets Apc.
		/// </summary>
		public virtual double? Apc { get; set; }

		/// <summary>
		///   Gets or sets Studentloan.
		/// </summary>
		public virtual double? Studentloan { get; set; }

		/// <summary>
		///   Gets or sets Postgraduateloan.
		/// </summary>
		public virtual double? Postgraduateloan { get; set; }

		/// <summary>
		///   Gets or sets HolidayFundPaid.
		/// </summary>
		public virtual double? HolidayFundPaid { get; set; }

		/// <summary>
		///   Gets or sets HolidayPay.
		/// </summary>
		public virtual double? HolidayPay { get; set; }

		/// <summary>
		///   Gets or sets Ssp.
		/// </summary>
		public virtual double? Ssp { get; set; }

		/// <summary>
		///   Gets or sets Pp.
		/// </summary>
		public virtual double? Pp { get; set; }

		/// <summary>
		///   Gets or sets SalarySacrificeAmount.
		/// </summary>
		public virtual double? SalarySacrificeAmount { get; set; }

		/// <summary>
		///   Gets or sets TaxCode.
		/// </summary>
		public virtual string TaxCode { get; set; }

		/// <summary>
		///   Gets or sets Department.
		/// </summary>
		public virtual string Department { get; set; }

		/// <summary>
		///   Gets or sets PaymentMethod.
		/// </summary>
		public virtual string PaymentMethod { get; set; }

		/// <summary>
		///   Gets or sets PaymentPeriod.
		/// </summary>
		public virtual string PaymentPeriod { get; set; }

		/// <summary>
		///   Gets or sets TotalGross.
		/// </summary>
		public virtual double? TotalGross { get; set; }

		/// <summary>
		///   Gets or sets GrossForTax.
		/// </summary>
		public virtual double? GrossForTax { get; set; }

		/// <summary>
		///   Gets or sets EarningsForNI.
		/// </summary>
		public virtual double? EarningsForNI { get; set; }

		/// <summary>
		///   Gets or sets PensionsInc.
		/// </summary>
		public virtual double? PensionsInc { get; set; }

		/// <summary>
		///   Gets or sets EmployerNI.
		/// </summary>
		public virtual double? EmployerNI { get; set; }

		/// <summary>
		///   Gets or sets EmployerPensionInc.
		/// </summary>
		public virtual double? EmployerPensionInc { get; set; }

		/// <summary>
		///   Gets or sets HolidayFundAccrued.
		/// </summary>
		public virtual double? HolidayFundAccrued { get; set; }

		/// <summary>
		///   Gets or sets HolidayFundCF.
		/// </summary>
		public virtual double? HolidayFundCF { get; set; }

		/// <summary>
		///   Gets or sets TotalGrossTD.
		/// </summary>
		public virtual double? TotalGrossTD { get; set; }

		/// <summary>
		///   Gets or sets GrossForTaxTD.
		/// </summary>
		public virtual double? GrossForTaxTD { get; set; }

		/// <summary>
		///   Gets or sets TaxPaidTD.
		/// </summary>
		public virtual double? TaxPaidTD { get; set; }

		/// <summary>
		///   Gets or sets EarningsForNITD.
		/// </summary>
		public virtual double? EarningsForNITD { get; set; }

		/// <summary>
		///   Gets or sets Nitd.
		/// </summary>
		public virtual double? Nitd { get; set; }

		/// <summary>
		///   Gets or sets PensionIncTD.
		/// </summary>
		public virtual double? PensionIncTD { get; set; }

		/// <summary>
		///   Gets or sets EmployerNITD.
		/// </summary>
		public virtual double? EmployerNITD { get; set; }

		/// <summary>
		///   Gets or sets EmployerPensionTD.
		/// </summary>
		public virtual double? EmployerPensionTD { get; set; }

		/// <summary>
		///   Gets or sets EmployeePensionAPCTD.
		/// </summary>
		public virtual double? EmployeePensionAPCTD { get; set; }

		/// <summary>
		///   Gets or sets EmployerPensionAPCTD.
		/// </summary>
		public virtual double? EmployerPensionAPCTD { get; set; }

		/// <summary>
		///   Gets or sets PayslipComment.
		/// </summary>
		public virtual string PayslipComment { get; set; }

		/// <summary>
		///   Gets or sets RndNetPay.
		/// </summary>
		public virtual double? RndNetPay { get; set; }

		/// <summary>
		///   Gets or sets HolidayTakenTD.
		/// </summary>
		public virtual double? HolidayTakenTD { get; set; }

		/// <summary>
		///   Gets or sets HolidayRemainingTD.
		/// </summary>
		public virtual double? HolidayRemainingTD { get; set; }

		/// <summary>
		///   Gets or sets PaymentRef.
		/// </summary>
		public virtual int? PaymentRef { get; set; }

		/// <summary>
		///   Gets or sets PaymentDescription.
		/// </summary>
		public virtual string PaymentDescription { get; set; }

		/// <summary>
		///   Gets or sets PaymentHours.
		/// </summary>
		public virtual double? PaymentHours { get; set; }

		/// <summary>
		///   Gets or sets PaymentRate.
		/// </summary>
		public virtual double? PaymentRate { get; set; }

		/// <summary>
		///   Gets or sets PaymentTotal.
		/// </summary>
		public virtual double? PaymentTotal { get; set; }

		/// <summary>
		///   Gets or sets DeductionRef.
		/// </summary>
		public virtual int? DeductionRef { get; set; }

		/// <summary>
		///   Gets or sets DeductionDescription.
		/// </summary>
		public virtual string DeductionDescription { get; set; }

		/// <summary>
		///   Gets or sets DeductionHours.
		/// </summary>
		public virtual double? DeductionHours { get; set; }

		/// <summary>
		///   Gets or sets DeductionRate.
		/// </summary>
		public virtual double? DeductionRate { get; set; }

		/// <summary>
		///   Gets or sets DeductionTotal.
		/// </summary>
		public virtual double? DeductionTotal { get; set; }

		/// <summary>
		///   Gets or sets AttachmentReference.
		/// </summary>
		public virtual int? AttachmentReference { get; set; }

		/// <summary>
		///   Gets or sets AttachmentDescription.
		/// </summary>
		public virtual string AttachmentDescription { get; set; }

		/// <summary>
		///   Gets or sets AttachmentTotal.
		/// </summary>
		public virtual double? AttachmentTotal { get; set; }

		/// <summary>
		///   Gets or sets LoanReference.
		/// </summary>
		public virtual int? LoanReference { get; set; }

		/// <summary>
		///   Gets or sets LoanDescription.
		/// </summary>
		public virtual string LoanDescription { get; set; }

		/// <summary>
		///   Gets or sets LoanTotal.
		/// </summary>
		public virtual double? LoanTotal { get; set; }

		/// <summary>
		///   Gets or sets LoanTotalTD.
		/// </summary>
		public virtual double? LoanTotalTD { get; set; }

		/// <summary>
		///   Gets or sets PaymentInstance.
		/// </summary>
		public virtual short? PaymentInstance { get; set; }

		/// <summary>
		///   Gets or sets DeductionInstance.
		/// </summary>
		public virtual short? DeductionInstance { get; set; }

		/// <summary>
		///   Gets or sets AttachInstance.
		/// </summary>
		public virtual short? AttachInstance { get; set; }

		/// <summary>
		///   Gets or sets LoanInstance.
		/// </summary>
		public virtual int? LoanInstance { get; set; }
	}
}

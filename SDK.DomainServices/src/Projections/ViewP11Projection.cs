namespace SDK.DomainServices.Projections {

	/// <summary>
	/// One row of the year-end tax and national insurance record. It holds figures for a single tax
	/// week, grouped by Section and ordered by SortIndex. Each national insurance figure appears
	/// twice: once under a plain name and once with an NI prefix.
	/// </summary>
	public class ViewP11Projection : BaseProjectedDomainEntity<ViewP11Identifier> {

		/// <summary>
		/// The state goes to the base class unchanged. Copies made by Clone share it.
		/// </summary>
		public ViewP11Projection(Interfaces.IState state)
			: base(state) {
		}

		/// <summary>
		/// The entity type this row view maps to. Keep it matched to the entity class.
		/// </summary>
		public override System.Type EntityType {
			get {
				return typeof(ViewP11Entity);
			}
		}

		/// <summary>
		/// Builds a new row on the same state with every property copied. A plain-named figure and
		/// its NI-prefixed partner are separate properties, so each needs its own line here.
		/// Leaving one out gives the copy a null in that field and a different hash from the
		/// source.
		/// </summary>
		public override object Clone() {
			return new ViewP11Projection(this.State) { 
				Section = this.Section,
				SortIndex = this.SortIndex,
				StandardEarnings = this.StandardEarnings,
				TotalContributions = this.TotalContributions,
				EmployeesContribution = this.EmployeesContribution,
				ContractedOutEarnings = this.ContractedOutEarnings,
				ContractedOutContribution = this.ContractedOutContribution,
				SSPPaid = this.SSPPaid,
				SMPPaid = this.SMPPaid,
				TaxWeek = this.TaxWeek,
				Pay = this.Pay,
				TotalPay = this.TotalPay,
				FreePay = this.FreePay,
				AddPayTD = this.AddPayTD,
				TaxablePay = this.TaxablePay,
				TotalTaxDue = this.TotalTaxDue,
				TaxDue = this.TaxDue,
				RegLimit = this.RegLimit,
				TaxDeducted = this.TaxDeducted,
				TaxNotDeducted = this.TaxNotDeducted,
				NICategory = this.NICategory,
				NIStandardEarnings = this.NIStandardEarnings,
				NITotalContributions = this.NITotalContributions,
				NIEmployeesContribution = this.NIEmployeesContribution,
				NIContractedOutEarnings = this.NIContractedOutEarnings,
				NIContractedOutContribution = this.NIContractedOutContribution,
				NISconRef = this.NISconRef,
				OnHoliday = this.OnHoliday,
				EmployerRebate = this.EmployerRebate,
				EarningsToLEL = this.EarningsToLEL,
				EarningsToUAP = this.EarningsToUAP,
				EarningsToUEL = this.EarningsToUEL,
				NIEmployerRebate = this.NIEmployerRebate,
				NIEarningsToLEL = this.NIEarningsToLEL,
				NIEarningsToUAP = this.NIEarningsToUAP,
				NIEarningsToUEL = this.NIEarningsToUEL,
				EmployeeRebate = this.EmployeeRebate,
				EarningsToEeET = this.EarningsToEeET,
				EarningsToErET = this.EarningsToErET,
				NIEmployeeRebate = this.NIEmployeeRebate,
				NIEarningsToEeET = this.NIEarningsToEeET,
				NIEarningsToErET = this.NIEarningsToErET,
				StudentLoan = this.StudentLoan,
				StudentLoanTD = this.StudentLoanTD,
				PostgraduateLoan = this.PostgraduateLoan,
				PostgraduateLoanTD = this.PostgraduateLoanTD,
				StudentLoanFlag = this.StudentLoanFlag,
				TaxCredit = this.TaxCredit,
				TaxCreditTD = this.TaxCreditTD,
				EarningsToET = this.EarningsToET,
				NIEarningsToET = this.NIEarningsToET,
				ManualNI = this.ManualNI,
				SAPPaid = this.SAPPaid,
				SPPPaid = this.SPPPaid,
				ShPPPaid = this.ShPPPaid
			};
		}

		/// <summary>
		/// Combines every property into one hash from the seed 37, in declaration order. Any
		/// property added to the class should be added here and in Clone at the same time, or rows
		/// differing only in that property hash alike.
		/// </summary>
		public override int GetHashCode() {
			int hash = 37;
			// Section and SortIndex are hashed like any other field. Two rows in the same place
			// but with different figures still hash apart.
			Entity.Hash(ref hash, Section);
			Entity.Hash(ref hash, SortIndex);
			Entity.Hash(ref hash, StandardEarnings);
			Entity.Hash(ref hash, TotalContributions);
			Entity.Hash(ref hash, EmployeesContribution);
			Entity.Hash(ref hash, ContractedOutEarnings);
			Entity.Hash(ref hash, ContractedOutContribution);
			Entity.Hash(ref hash, SSPPaid);
			Entity.Hash(ref hash, SMPPaid);
			// TaxWeek is a string, not a number. Week values are hashed by their text, so two
			// spellings of the same week hash differently.
			Entity.Hash(ref hash, TaxWeek);
			Entity.Hash(ref hash, Pay);
			Entity.Hash(ref hash, TotalPay);
			Entity.Hash(ref hash, FreePay);
			Entity.Hash(ref hash, AddPayTD);
			Entity.Hash(ref hash, TaxablePay);
			Entity.Hash(ref hash, TotalTaxDue);
			Entity.Hash(ref hash, TaxDue);
			Entity.Hash(ref hash, RegLimit);
			Entity.Hash(ref hash, TaxDeducted);
			Entity.Hash(ref hash, TaxNotDeducted);
			// NICategory, NISconRef, OnHoliday and ManualNI are strings. A null and an empty
			// string are different inputs here.
			Entity.Hash(ref hash, NICategory);
			Entity.Hash(ref hash, NIStandardEarnings);
			Entity.Hash(ref hash, NITotalContributions);
			Entity.Hash(ref hash, NIEmployeesContribution);
			Entity.Hash(ref hash, NIContractedOutEarnings);
			Entity.Hash(ref hash, NIContractedOutContribution);
			// Every property is settable. Changing a figure on a row already held in a hashed
			// collection changes its hash and hides it from lookups under the new value.
			Entity.Hash(ref hash, NISconRef);
			Entity.Hash(ref hash, OnHoliday);
			Entity.Hash(ref hash, EmployerRebate);
			Entity.Hash(ref hash, EarningsToLEL);
			Entity.Hash(ref hash, EarningsToUAP);
			Entity.Hash(ref hash, EarningsToUEL);
			Entity.Hash(ref hash, NIEmployerRebate);
			Entity.Hash(ref hash, NIEarningsToLEL);
			Entity.Hash(ref hash, NIEarningsToUAP);
			Entity.Hash(ref hash, NIEarningsToUEL);
			Entity.Hash(ref hash, EmployeeRebate);
			Entity.Hash(ref hash, EarningsToEeET);
			Entity.Hash(ref hash, EarningsToErET);
			Entity.Hash(ref hash, NIEmployeeRebate);
			Entity.Hash(ref hash, NIEarningsToEeET);
			Entity.Hash(ref hash, NIEarningsToErET);
			Entity.Hash(ref hash, StudentLoan);
			Entity.Hash(ref hash, StudentLoanTD);
			Entity.Hash(ref hash, PostgraduateLoan);
			Entity.Hash(ref hash, PostgraduateLoanTD);
			// StudentLoanFlag is an int, while the loan amounts around it are double. A null flag
			// and a zero flag are different inputs to the hash.
			Entity.Hash(ref hash, StudentLoanFlag);
			Entity.Hash(ref hash, TaxCredit);
			Entity.Hash(ref hash, TaxCreditTD);
			Entity.Hash(ref hash, EarningsToET);
			Entity.Hash(ref hash, NIEarningsToET);
			Entity.Hash(ref hash, ManualNI);
			// The statutory pay figures are split between the start of the row (SSPPaid, SMPPaid)
			// and this point. Both sets must stay in Clone and in this method.
			Entity.Hash(ref hash, SAPPaid);
			Entity.Hash(ref hash, SPPPaid);
			Entity.Hash(ref hash, ShPPPaid);
			return hash;
		}

		/// <summary>
		///   Gets or sets Section.
		/// </summary>
		public virtual short? Section { get; set; }

		/// <summary>
		///   Gets or sets SortIndex.
		/// </summary>
		public virtual short? SortIndex { get; set; }

		/// <summary>
		///   Gets or sets StandardEarnings.
		/// </summary>
		public virtual double? StandardEarnings { get; set; }

		/// <summary>
		///   Gets or sets TotalContributions.
		/// </summary>
		public virtual double? TotalContributions { get; set; }

		/// <summary>
		///   Gets or sets EmployeesContribution.
		/// </summary>
		public virtual double? EmployeesContribution { get; set; }

		/// <summary>
		///   Gets or sets ContractedOutEarnings.
		/// </summary>
		public virtual double? ContractedOutEarnings { get; set; }

		/// <summary>
		///   Gets or sets ContractedOutContribution.
		/// </summary>
		public virtual double? ContractedOutContribution { get; set; }

		/// <summary>
		///   Gets or sets SSPPaid.
		/// </summary>
		public virtual double? SSPPaid { get; set; }

		/// <summary>
		///   Gets or sets SMPPaid.
		/// </summary>
		public virtual double? SMPPaid { get; set; }

		/// <summary>
		///   Gets or sets TaxWeek.
		/// </summary>
		public virtual string TaxWeek { get; set; }

		/// <summary>
		///   Gets or sets Pay.
		/// </summary>
		public virtual double? Pay { get; set; }

		/// <summary>
		///   Gets or sets TotalPay.
		/// </summary>
		public virtual double? TotalPay { get; set; }

		/// <summary>
		///   Gets or sets FreePay.
		/// </summary>
		public virtual double? FreePay { get; set; }

		/// <summary>
		///   Gets or sets AddPayTD.
		/// </summary>
		public virtual double? AddPayTD { get; set; }

		/// <summary>
		///   Gets or sets TaxablePay.
		/// </summary>
		public virtual double? TaxablePay { get; set; }

		/// <summary>
		///   Gets or sets TotalTaxDue.
		/// </summary>
		public virtual double? TotalTaxDue { get; set; }

		/// <summary>
		///   Gets or sets TaxDue.
		/// </summary>
		public virtual double? TaxDue { get; set; }

		/// <summary>
		///   Gets or sets RegLimit.
		/// </summary>
		public virtual double? RegLimit { get; set; }

		/// <summary>
		///   Gets or sets TaxDeducted.
		/// </summary>
		public virtual double? TaxDeducted { get; set; }

		/// <summary>
		///   Gets or sets TaxNotDeducted.
		/// </summary>
		public virtual double? TaxNotDeducted { get; set; }

		/// <summary>
		///   Gets or sets NICategory.
		/// </summary>
		public virtual string NICategory { get; set; }

		/// <summary>
		///   Gets or sets NIStandardEarnings.
		/// </summary>
		public virtual double? NIStandardEarnings { get; set; }

		/// <summary>
		///   Gets or sets NITotalContributions.
		/// </summary>
		public virtual double? NITotalContributions { get; set; }

		/// <summary>
		///   Gets or sets NIEmployeesContribution.
		/// </summary>
		public virtual double? NIEmployeesContribution { get; set; }

		/// <summary>
		///   Gets or sets NIContractedOutEarnings.
		/// </summary>
		public virtual double? NIContractedOutEarnings { get; set; }

		/// <summary>
		///   Gets or sets NIContractedOutContribution.
		/// </summary>
		public virtual double? NIContractedOutContribution { get; set; }

		/// <summary>
		///   Gets or sets NISconRef.
		/// </summary>
		public virtual string NISconRef { get; set; }

		/// <summary>
		///   Gets or sets OnHoliday.
		/// </summary>
		public virtual string OnHoliday { get; set; }

		/// <summary>
		///   Gets or sets EmployerRebate.
		/// </summary>
		public virtual double? EmployerRebate { get; set; }

		/// <summary>
		///   Gets or sets EarningsToLEL.
		/// </summary>
		public virtual double? EarningsToLEL { get; set; }

		/// <summary>
		///   Gets or sets EarningsToUAP.
		/// </summary>
		public virtual double? EarningsToUAP { get; set; }

		/// <summary>
		///   Gets or sets EarningsToUEL.
		/// </summary>
		public virtual double? EarningsToUEL { get; set; }

		/// <summary>
		///   Gets or sets NIEmployerRebate.
		/// </summary>
		public virtual double? NIEmployerRebate { get; set; }

		/// <summary>
		///   Gets or sets NIEarningsToLEL.
		/// </summary>
		public virtual double? NIEarningsToLEL { get; set; }

		/// <summary>
		///   Gets or sets NIEarningsToUAP.
		/// </summary>
		public virtual double? NIEarningsToUAP { get; set; }

		/// <summary>
		///   Gets or sets NIEarningsToUEL.
		/// </summary>
		public virtual double? NIEarningsToUEL { get; set; }

		/// <summary>
		///   Gets or sets EmployeeRebate.
		/// </summary>
		public virtual double? EmployeeRebate { get; set; }

		/// <summary>
		///   Gets or sets EarningsToEeET.
		/// </summary>
		public virtual double? EarningsToEeET { get; set; }

		/// <summary>
		///   Gets or sets EarningsToErET.
		/// </summary>
		public virtual double? EarningsToErET { get; set; }

		/// <summary>
		///   Gets or sets NIEmployeeRebate.
		/// </summary>
		public virtual double? NIEmployeeRebate { get; set; }

		/// <summary>
		///   Gets or sets NIEarningsToEeET.
		/// </summary>
		public virtual double? NIEarningsToEeET { get; set; }

		/// <summary>
		///   Gets or sets NIEarningsToErET.
		/// </summary>
		public virtual double? NIEarningsToErET { get; set; }

		/// <summary>
		///   Gets or sets StudentLoan.
		/// </summary>
		public virtual double? StudentLoan { get; set; }

		/// <summary>
		///   Gets or sets StudentLoanTD.
		/// </summary>
		public virtual double? StudentLoanTD { get; set; }

		/// <summary>
		///   Gets or sets PostgraduateLoan.
		/// </summary>
		public virtual double? PostgraduateLoan { get; set; }

		/// <summary>
		///   Gets or sets PostgraduateLoanTD.
		/// </summary>
		public virtual double? PostgraduateLoanTD { get; set; }

		/// <summary>
		///   Gets or sets StudentLoanFlag.
		/// </summary>
		public virtual int? StudentLoanFlag { get; set; }

		/// <summary>
		///   Gets or sets TaxCredit.
		/// </summary>
		public virtual double? TaxCredit { get; set; }

		/// <summary>
		///   Gets or sets TaxCreditTD.
		/// </summary>
		public virtual double? TaxCreditTD { get; set; }

		/// <summary>
		///   Gets or sets EarningsToET.
		/// </summary>
		public virtual double? EarningsToET { get; set; }

		/// <summary>
		///   Gets or sets NIEarningsToET.
		/// </summary>
		public virtual double? NIEarningsToET { get; set; }

		/// <summary>
		///   Gets or sets ManualNI.
		/// </summary>
		public virtual string ManualNI { get; set; }

		/// <summary>
		///   Gets or sets SAPPaid.
		/// </summary>
		public virtual double? SAPPaid { get; set; }

		/// <summary>
		///   Gets or sets SPPPaid.
		/// </summary>
		public virtual double? SPPPaid { get; set; }

		/// <summary>
		///   Gets or sets ShPPPaid.
		/// </summary>
		public virtual double? ShPPPaid { get; set; }
	}
}

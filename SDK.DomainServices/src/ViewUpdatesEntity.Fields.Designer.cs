using System;

namespace SDK.DomainServices
{
	public partial class ViewUpdatesEntity
	{
		/// <summary>
		///Gets the PeriodStart property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PeriodStart")]
		public virtual System.DateTime PeriodStart { get; set; }

		/// <summary>
		///Gets the PeriodEnd property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PeriodEnd")]
		public virtual System.DateTime PeriodEnd { get; set; }

		/// <summary>
		///Gets the HistoryRef property value of the wrapped data entity.
		/// </summary>
		///<remarks>This field is required.</remarks>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("HistoryRef")]
		public virtual System.String HistoryRef { get; set; }

		/// <summary>
		///Gets the ProcessDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ProcessDate")]
		public virtual System.DateTime ProcessDate { get; set; }

		/// <summary>
		///Gets the TaxWeek property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxWeek")]
		public virtual System.Int16? TaxWeek { get; set; }

		/// <summary>
		///Gets the TaxMonth property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxMonth")]
		public virtual System.Int16? TaxMonth { get; set; }

		/// <summary>
		///Gets the TaxYearStart property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxYearStart")]
		public virtual System.Int16? TaxYearStart { get; set; }

		/// <summary>
		///Gets the PaymentMethod property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PaymentMethod")]
		public virtual System.String PaymentMethod { get; set; }

		/// <summary>
		///Gets the PaymentPeriod property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PaymentPeriod")]
		public virtual System.String PaymentPeriod { get; set; }

		/// <summary>
		///Gets the ProcessPeriod property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ProcessPeriod")]
		public virtual System.Int16? ProcessPeriod { get; set; }

		/// <summary>
		///Gets the Manual8Wks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("Manual8Wks")]
		public virtual System.Int32? Manual8Wks { get; set; }

		/// <summary>
		///Gets the NIGross8Wks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NIGross8Wks")]
		public virtual System.Double? NIGross8Wks { get; set; }

		/// <summary>
		///Gets the NLPostFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NLPostFlag")]
		public virtual System.Int32? NLPostFlag { get; set; }

		/// <summary>
		///Gets the NLPostDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NLPostDate")]
		public virtual System.DateTime? NLPostDate { get; set; }

		/// <summary>
		///Gets the OnHoliday property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("OnHoliday")]
		public virtual System.Int32? OnHoliday { get; set; }

		/// <summary>
		///Gets the HolPrd property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolPrd")]
		public virtual System.Int16? HolPrd { get; set; }

		/// <summary>
		///Gets the HolBase property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolBase")]
		public virtual System.Double? HolBase { get; set; }

		/// <summary>
		///Gets the HolPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolPay")]
		public virtual System.Double? HolPay { get; set; }

		/// <summary>
		///Gets the StartPIWDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("StartPIWDate")]
		public virtual System.DateTime? StartPIWDate { get; set; }

		/// <summary>
		///Gets the SSPWks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SSPWks")]
		public virtual System.Double? SSPWks { get; set; }

		/// <summary>
		///Gets the SSPBand property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SSPBand")]
		public virtual System.Int16? SSPBand { get; set; }

		/// <summary>
		///Gets the SMPWks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPWks")]
		public virtual System.Double? SMPWks { get; set; }

		/// <summary>
		///Gets the SMPRecovd property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPRecovd")]
		public virtual System.Double? SMPRecovd { get; set; }

		/// <summary>
		///Gets the SMPNICComp property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPNICComp")]
		public virtual System.Double? SMPNICComp { get; set; }

		/// <summary>
		///Gets the NICHolRecovd property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICHolRecovd")]
		public virtual System.Double? NICHolRecovd { get; set; }

		/// <summary>
		///Gets the RefundFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("RefundFlag")]
		public virtual System.Int16? RefundFlag { get; set; }

		/// <summary>
		///Gets the ChequeNo property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("ChequeNo")]
		public virtual System.String ChequeNo { get; set; }

		/// <summary>
		///Gets the EmployerPensCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployerPensCur")]
		public virtual System.Double? EmployerPensCur { get; set; }

		/// <summary>
		///Gets the EmployerPensHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployerPensHol")]
		public virtual System.Double? EmployerPensHol { get; set; }

		/// <summary>
		///Gets the EmployeePensCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeePensCur")]
		public virtual System.Double? EmployeePensCur { get; set; }

		/// <summary>
		///Gets the EmployeePensHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeePensHol")]
		public virtual System.Double? EmployeePensHol { get; set; }

		/// <summary>
		///Gets the InactiveYear property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("InactiveYear")]
		public virtual System.Int32? InactiveYear { get; set; }

		/// <summary>
		///Gets the Leaver property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("Leaver")]
		public virtual System.Int32? Leaver { get; set; }

		/// <summary>
		///Gets the SCONRef property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SCONRef")]
		public virtual System.String SCONRef { get; set; }

		/// <summary>
		///Gets the EndPIWDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EndPIWDate")]
		public virtual System.DateTime? EndPIWDate { get; set; }

		/// <summary>
		///Gets the WaitDays property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("WaitDays")]
		public virtual System.Int16? WaitDays { get; set; }

		/// <summary>
		///Gets the UpdateVersion property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("UpdateVersion")]
		public virtual System.Int16? UpdateVersion { get; set; }

		/// <summary>
		///Gets the AVCAmountCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("AVCAmountCur")]
		public virtual System.Double? AVCAmountCur { get; set; }

		/// <summary>
		///Gets the AVCAmountHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("AVCAmountHol")]
		public virtual System.Double? AVCAmountHol { get; set; }

		/// <summary>
		///Gets the Status property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("Status")]
		public virtual System.Int32? Status { get; set; }

		/// <summary>
		///Gets the EBankPostFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EBankPostFlag")]
		public virtual System.Int32? EBankPostFlag { get; set; }

		/// <summary>
		///Gets the TotalHours property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalHours")]
		public virtual System.Double? TotalHours { get; set; }

		/// <summary>
		///Gets the TotalPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalPay")]
		public virtual System.Double? TotalPay { get; set; }

		/// <summary>
		///Gets the SelForHistReport property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SelForHistReport")]
		public virtual System.Int32? SelForHistReport { get; set; }

		/// <summary>
		///Gets the SAPWks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPWks")]
		public virtual System.Double? SAPWks { get; set; }

		/// <summary>
		///Gets the SAPRecovd property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPRecovd")]
		public virtual System.Double? SAPRecovd { get; set; }

		/// <summary>
		///Gets the SAPNICComp property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPNICComp")]
		public virtual System.Double? SAPNICComp { get; set; }

		/// <summary>
		///Gets the SPPWks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPWks")]
		public virtual System.Double? SPPWks { get; set; }

		/// <summary>
		///Gets the SPPAWks property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPAWks")]
		public virtual System.Double? SPPAWks { get; set; }

		/// <summary>
		///Gets the SPPRecovd property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPRecovd")]
		public virtual System.Double? SPPRecovd { get; set; }

		/// <summary>
		///Gets the SPPNICComp property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPNICComp")]
		public virtual System.Double? SPPNICComp { get; set; }

		/// <summary>
		///Gets the FinalPayRun property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("FinalPayRun")]
		public virtual System.Int32? FinalPayRun { get; set; }

		/// <summary>
		///Gets the IncludeOutstandingSxP property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("IncludeOutstandingSxP")]
		public virtual System.Int32? IncludeOutstandingSxP { get; set; }

		/// <summary>
		///Gets the IncludeOutstandingLoans property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("IncludeOutstandingLoans")]
		public virtual System.Int32? IncludeOutstandingLoans { get; set; }

		/// <summary>
		///Gets the IncludeOutstandingHolidayFund property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("IncludeOutstandingHolidayFund")]
		public virtual System.Int32? IncludeOutstandingHolidayFund { get; set; }

		/// <summary>
		///Gets the SMPWeeksCurrentlyDue property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPWeeksCurrentlyDue")]
		public virtual System.Double? SMPWeeksCurrentlyDue { get; set; }

		/// <summary>
		///Gets the SAPWeeksCurrentlyDue property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPWeeksCurrentlyDue")]
		public virtual System.Double? SAPWeeksCurrentlyDue { get; set; }

		/// <summary>
		///Gets the SPPWeeksCurrentlyDue property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPWeeksCurrentlyDue")]
		public virtual System.Double? SPPWeeksCurrentlyDue { get; set; }

		/// <summary>
		///Gets the SPPAWeeksCurrentlyDue property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPAWeeksCurrentlyDue")]
		public virtual System.Double? SPPAWeeksCurrentlyDue { get; set; }

		/// <summary>
		///Gets the NLPostReference property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NLPostReference")]
		public virtual System.String NLPostReference { get; set; }

		/// <summary>
		///Gets the NLBankPostDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NLBankPostDate")]
		public virtual System.DateTime? NLBankPostDate { get; set; }

		/// <summary>
		///Gets the NLBankPostReference property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NLBankPostReference")]
		public virtual System.String NLBankPostReference { get; set; }

		/// <summary>
		///Gets the TotalGross property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalGross")]
		public virtual System.Double? TotalGross { get; set; }

		/// <summary>
		///Gets the GrossForTax property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("GrossForTax")]
		public virtual System.Double? GrossForTax { get; set; }

		/// <summary>
		///Gets the GrossForTaxTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("GrossForTaxTD")]
		public virtual System.Double? GrossForTaxTD { get; set; }

		/// <summary>
		///Gets the GrossForNIC property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("GrossForNIC")]
		public virtual System.Double? GrossForNIC { get; set; }

		/// <summary>
		///Gets the FreePayTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("FreePayTD")]
		public virtual System.Double? FreePayTD { get; set; }

		/// <summary>
		///Gets the AddPayTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("AddPayTD")]
		public virtual System.Double? AddPayTD { get; set; }

		/// <summary>
		///Gets the AdjustTaxPayTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("AdjustTaxPayTD")]
		public virtual System.Double? AdjustTaxPayTD { get; set; }

		/// <summary>
		///Gets the PreTaxPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PreTaxPay")]
		public virtual System.Double? PreTaxPay { get; set; }

		/// <summary>
		///Gets the PreTaxDed property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PreTaxDed")]
		public virtual System.Double? PreTaxDed { get; set; }

		/// <summary>
		///Gets the TaxDueTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxDueTD")]
		public virtual System.Double? TaxDueTD { get; set; }

		/// <summary>
		///Gets the TaxDue property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxDue")]
		public virtual System.Double? TaxDue { get; set; }

		/// <summary>
		///Gets the KCodeRegLimit property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("KCodeRegLimit")]
		public virtual System.Double? KCodeRegLimit { get; set; }

		/// <summary>
		///Gets the TaxPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxPaid")]
		public virtual System.Double? TaxPaid { get; set; }

		/// <summary>
		///Gets the TaxNotCol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxNotCol")]
		public virtual System.Double? TaxNotCol { get; set; }

		/// <summary>
		///Gets the TaxPaidTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxPaidTD")]
		public virtual System.Double? TaxPaidTD { get; set; }

		/// <summary>
		///Gets the PstTaxPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PstTaxPay")]
		public virtual System.Double? PstTaxPay { get; set; }

		/// <summary>
		///Gets the PstTaxDed property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PstTaxDed")]
		public virtual System.Double? PstTaxDed { get; set; }

		/// <summary>
		///Gets the CourtOrders property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("CourtOrders")]
		public virtual System.Double? CourtOrders { get; set; }

		/// <summary>
		///Gets the StdNICEarns property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("StdNICEarns")]
		public virtual System.Double? StdNICEarns { get; set; }

		/// <summary>
		///Gets the EmployeeNIC property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeeNIC")]
		public virtual System.Double? EmployeeNIC { get; set; }

		/// <summary>
		///Gets the EmployeeNICForPayslip property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeeNICForPayslip")]
		public virtual System.Double? EmployeeNICForPayslip { get; set; }

		/// <summary>
		///Gets the EmployerNIC property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployerNIC")]
		public virtual System.Double? EmployerNIC { get; set; }

		/// <summary>
		///Gets the ConOutNICEarns property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ConOutNICEarns")]
		public virtual System.Double? ConOutNICEarns { get; set; }

		/// <summary>
		///Gets the ConOutNICEmployee property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ConOutNICEmployee")]
		public virtual System.Double? ConOutNICEmployee { get; set; }

		/// <summary>
		///Gets the NetPay1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NetPay1")]
		public virtual System.Double? NetPay1 { get; set; }

		/// <summary>
		///Gets the CashRndBF property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("CashRndBF")]
		public virtual System.Double? CashRndBF { get; set; }

		/// <summary>
		///Gets the NetPay2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NetPay2")]
		public virtual System.Double? NetPay2 { get; set; }

		/// <summary>
		///Gets the CashRndCF property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("CashRndCF")]
		public virtual System.Double? CashRndCF { get; set; }

		/// <summary>
		///Gets the RndNetPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("RndNetPay")]
		public virtual System.Double? RndNetPay { get; set; }

		/// <summary>
		///Gets the TaxCode property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("TaxCode")]
		public virtual System.String TaxCode { get; set; }

		/// <summary>
		///Gets the Wk1BasisFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("Wk1BasisFlag")]
		public virtual System.Int32? Wk1BasisFlag { get; set; }

		/// <summary>
		///Gets the SSPPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SSPPaid")]
		public virtual System.Double? SSPPaid { get; set; }

		/// <summary>
		///Gets the SMPPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPPaid")]
		public virtual System.Double? SMPPaid { get; set; }

		/// <summary>
		///Gets the NICat property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("NICat")]
		public virtual System.String NICat { get; set; }

		/// <summary>
		///Gets the ConOutFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ConOutFlag")]
		public virtual System.Int32? ConOutFlag { get; set; }

		/// <summary>
		///Gets the NICHolNotConOut property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICHolNotConOut")]
		public virtual System.Double? NICHolNotConOut { get; set; }

		/// <summary>
		///Gets the EmployerRebate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployerRebate")]
		public virtual System.Double? EmployerRebate { get; set; }

		/// <summary>
		///Gets the NICEarnsToLEL property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICEarnsToLEL")]
		public virtual System.Double? NICEarnsToLEL { get; set; }

		/// <summary>
		///Gets the NICEarnsToET property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICEarnsToET")]
		public virtual System.Double? NICEarnsToET { get; set; }

		/// <summary>
		///Gets the NICEarnsToUAP property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICEarnsToUAP")]
		public virtual System.Double? NICEarnsToUAP { get; set; }

		/// <summary>
		///Gets the NICEarnsToUEL property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICEarnsToUEL")]
		public virtual System.Double? NICEarnsToUEL { get; set; }

		/// <summary>
		///Gets the EmployeeRebate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeeRebate")]
		public virtual System.Double? EmployeeRebate { get; set; }

		/// <summary>
		///Gets the NICEarnsToEeET property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICEarnsToEeET")]
		public virtual System.Double? NICEarnsToEeET { get; set; }

		/// <summary>
		///Gets the NICEarnsToErET property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICEarnsToErET")]
		public virtual System.Double? NICEarnsToErET { get; set; }

		/// <summary>
		///Gets the TaxCreditsCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxCreditsCur")]
		public virtual System.Double? TaxCreditsCur { get; set; }

		/// <summary>
		///Gets the TaxCreditsHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxCreditsHol")]
		public virtual System.Double? TaxCreditsHol { get; set; }

		/// <summary>
		///Gets the SLRPaymentCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SLRPaymentCur")]
		public virtual System.Double? SLRPaymentCur { get; set; }

		/// <summary>
		///Gets the SLRPaymentHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SLRPaymentHol")]
		public virtual System.Double? SLRPaymentHol { get; set; }

		/// <summary>
		///Gets the StdNICEarnsHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("StdNICEarnsHol")]
		public virtual System.Double? StdNICEarnsHol { get; set; }

		/// <summary>
		///Gets the TaxRefundWithheld property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxRefundWithheld")]
		public virtual System.Double? TaxRefundWithheld { get; set; }

		/// <summary>
		///Gets the PaidTaxRefundWithheld property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PaidTaxRefundWithheld")]
		public virtual System.Double? PaidTaxRefundWithheld { get; set; }

		/// <summary>
		///Gets the EmploymentStatus property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmploymentStatus")]
		public virtual System.Int16? EmploymentStatus { get; set; }

		/// <summary>
		///Gets the EmployeeRebatePaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeeRebatePaid")]
		public virtual System.Double? EmployeeRebatePaid { get; set; }

		/// <summary>
		///Gets the TotalAttachCosts property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalAttachCosts")]
		public virtual System.Double? TotalAttachCosts { get; set; }

		/// <summary>
		///Gets the Pensionable property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("Pensionable")]
		public virtual System.Double? Pensionable { get; set; }

		/// <summary>
		///Gets the HolidayFundTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidayFundTD")]
		public virtual System.Double? HolidayFundTD { get; set; }

		/// <summary>
		///Gets the HolidayFundPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidayFundPaid")]
		public virtual System.Double? HolidayFundPaid { get; set; }

		/// <summary>
		///Gets the HolidayFundAccrued property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidayFundAccrued")]
		public virtual System.Double? HolidayFundAccrued { get; set; }

		/// <summary>
		///Gets the HolidaySchemeRef property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidaySchemeRef")]
		public virtual System.Int32? HolidaySchemeRef { get; set; }

		/// <summary>
		///Gets the HolidayFundPaidHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidayFundPaidHol")]
		public virtual System.Double? HolidayFundPaidHol { get; set; }

		/// <summary>
		///Gets the HolidayFundAccruedHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidayFundAccruedHol")]
		public virtual System.Double? HolidayFundAccruedHol { get; set; }

		/// <summary>
		///Gets the PrimaryRebate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PrimaryRebate")]
		public virtual System.Double? PrimaryRebate { get; set; }

		/// <summary>
		///Gets the SecondaryRebate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SecondaryRebate")]
		public virtual System.Double? SecondaryRebate { get; set; }

		/// <summary>
		///Gets the DirEENICCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEENICCur")]
		public virtual System.Double? DirEENICCur { get; set; }

		/// <summary>
		///Gets the DirERNICCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERNICCur")]
		public virtual System.Double? DirERNICCur { get; set; }

		/// <summary>
		///Gets the DirERRebateCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERRebateCur")]
		public virtual System.Double? DirERRebateCur { get; set; }

		/// <summary>
		///Gets the DirEERebateCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEERebateCur")]
		public virtual System.Double? DirEERebateCur { get; set; }

		/// <summary>
		///Gets the DirNICatPrv1 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("DirNICatPrv1")]
		public virtual System.String DirNICatPrv1 { get; set; }

		/// <summary>
		///Gets the DirNIContPrv1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirNIContPrv1")]
		public virtual System.Int32? DirNIContPrv1 { get; set; }

		/// <summary>
		///Gets the DirEENICPrv1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEENICPrv1")]
		public virtual System.Double? DirEENICPrv1 { get; set; }

		/// <summary>
		///Gets the DirERNICPrv1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERNICPrv1")]
		public virtual System.Double? DirERNICPrv1 { get; set; }

		/// <summary>
		///Gets the DirERRebatePrv1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv1")]
		public virtual System.Double? DirERRebatePrv1 { get; set; }

		/// <summary>
		///Gets the DirEERebatePrv1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEERebatePrv1")]
		public virtual System.Double? DirEERebatePrv1 { get; set; }

		/// <summary>
		///Gets the DirEarnsAdjPrv1 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEarnsAdjPrv1")]
		public virtual System.Double? DirEarnsAdjPrv1 { get; set; }

		/// <summary>
		///Gets the DirNICatPrv2 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("DirNICatPrv2")]
		public virtual System.String DirNICatPrv2 { get; set; }

		/// <summary>
		///Gets the DirNIContPrv2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirNIContPrv2")]
		public virtual System.Int32? DirNIContPrv2 { get; set; }

		/// <summary>
		///Gets the DirEENICPrv2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEENICPrv2")]
		public virtual System.Double? DirEENICPrv2 { get; set; }

		/// <summary>
		///Gets the DirERNICPrv2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERNICPrv2")]
		public virtual System.Double? DirERNICPrv2 { get; set; }

		/// <summary>
		///Gets the DirERRebatePrv2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv2")]
		public virtual System.Double? DirERRebatePrv2 { get; set; }

		/// <summary>
		///Gets the DirEERebatePrv2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEERebatePrv2")]
		public virtual System.Double? DirEERebatePrv2 { get; set; }

		/// <summary>
		///Gets the DirEarnsAdjPrv2 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEarnsAdjPrv2")]
		public virtual System.Double? DirEarnsAdjPrv2 { get; set; }

		/// <summary>
		///Gets the DirNICatPrv3 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("DirNICatPrv3")]
		public virtual System.String DirNICatPrv3 { get; set; }

		/// <summary>
		///Gets the DirNIContPrv3 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirNIContPrv3")]
		public virtual System.Int32? DirNIContPrv3 { get; set; }

		/// <summary>
		///Gets the DirEENICPrv3 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEENICPrv3")]
		public virtual System.Double? DirEENICPrv3 { get; set; }

		/// <summary>
		///Gets the DirERNICPrv3 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERNICPrv3")]
		public virtual System.Double? DirERNICPrv3 { get; set; }

		/// <summary>
		///Gets the DirERRebatePrv3 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv3")]
		public virtual System.Double? DirERRebatePrv3 { get; set; }

		/// <summary>
		///Gets the DirEERebatePrv3 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEERebatePrv3")]
		public virtual System.Double? DirEERebatePrv3 { get; set; }

		/// <summary>
		///Gets the DirEarnsAdjPrv3 property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirEarnsAdjPrv3")]
		public virtual System.Double? DirEarnsAdjPrv3 { get; set; }

		/// <summary>
		///Gets the RndNetPaySecAcc property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("RndNetPaySecAcc")]
		public virtual System.Double? RndNetPaySecAcc { get; set; }

		/// <summary>
		///Gets the ManualNI property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ManualNI")]
		public virtual System.Int32? ManualNI { get; set; }

		/// <summary>
		///Gets the NetForGrossCur property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NetForGrossCur")]
		public virtual System.Double? NetForGrossCur { get; set; }

		/// <summary>
		///Gets the NetForGrossHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NetForGrossHol")]
		public virtual System.Double? NetForGrossHol { get; set; }

		/// <summary>
		///Gets the PayByNet property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PayByNet")]
		public virtual System.Int32? PayByNet { get; set; }

		/// <summary>
		///Gets the TaxCostOfNetPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxCostOfNetPay")]
		public virtual System.Double? TaxCostOfNetPay { get; set; }

		/// <summary>
		///Gets the NICostOfNetPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICostOfNetPay")]
		public virtual System.Double? NICostOfNetPay { get; set; }

		/// <summary>
		///Gets the CostOfNetPay property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("CostOfNetPay")]
		public virtual System.Double? CostOfNetPay { get; set; }

		/// <summary>
		///Gets the TotalLoansPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalLoansPaid")]
		public virtual System.Double? TotalLoansPaid { get; set; }

		/// <summary>
		///Gets the TotalLoansPaidHol property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalLoansPaidHol")]
		public virtual System.Double? TotalLoansPaidHol { get; set; }

		/// <summary>
		///Gets the SAPPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPPaid")]
		public virtual System.Double? SAPPaid { get; set; }

		/// <summary>
		///Gets the SPPPaid property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPPaid")]
		public virtual System.Double? SPPPaid { get; set; }

		/// <summary>
		///Gets the HolidayFundPaidByEmployer property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidayFundPaidByEmployer")]
		public virtual System.Double? HolidayFundPaidByEmployer { get; set; }

		/// <summary>
		///Gets the Surname property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Surname")]
		public virtual System.String Surname { get; set; }

		/// <summary>
		///Gets the Forename property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Forename")]
		public virtual System.String Forename { get; set; }

		/// <summary>
		///Gets the Title property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Title")]
		public virtual System.String Title { get; set; }

		/// <summary>
		///Gets the TitleAndName property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("TitleAndName")]
		public virtual System.String TitleAndName { get; set; }

		/// <summary>
		///Gets the Address1 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Address1")]
		public virtual System.String Address1 { get; set; }

		/// <summary>
		///Gets the Address2 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Address2")]
		public virtual System.String Address2 { get; set; }

		/// <summary>
		///Gets the Address3 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Address3")]
		public virtual System.String Address3 { get; set; }

		/// <summary>
		///Gets the Address4 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Address4")]
		public virtual System.String Address4 { get; set; }

		/// <summary>
		///Gets the Address5 property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Address5")]
		public virtual System.String Address5 { get; set; }

		/// <summary>
		///Gets the Postcode property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Postcode")]
		public virtual System.String Postcode { get; set; }

		/// <summary>
		///Gets the EmailAddress property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("EmailAddress")]
		public virtual System.String EmailAddress { get; set; }

		/// <summary>
		///Gets the Telephone property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Telephone")]
		public virtual System.String Telephone { get; set; }

		/// <summary>
		///Gets the Gender property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("Gender")]
		public virtual System.String Gender { get; set; }

		/// <summary>
		///Gets the MaritalStatus property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("MaritalStatus")]
		public virtual System.String MaritalStatus { get; set; }

		/// <summary>
		///Gets the NINumber property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("NINumber")]
		public virtual System.String NINumber { get; set; }

		/// <summary>
		///Gets the WorksNumber property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("WorksNumber")]
		public virtual System.String WorksNumber { get; set; }

		/// <summary>
		///Gets the DirectorStatus property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DirectorStatus")]
		public virtual System.Int32? DirectorStatus { get; set; }

		/// <summary>
		///Gets the Sensitivity property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("Sensitivity")]
		public virtual System.Int32? Sensitivity { get; set; }

		/// <summary>
		///Gets the DateDirshipBegan property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DateDirshipBegan")]
		public virtual System.DateTime? DateDirshipBegan { get; set; }

		/// <summary>
		///Gets the PayStatus property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PayStatus")]
		public virtual System.Int32? PayStatus { get; set; }

		/// <summary>
		///Gets the UseAttachTables property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("UseAttachTables")]
		public virtual System.Int32? UseAttachTables { get; set; }

		/// <summary>
		///Gets the DepartmentReference property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DepartmentReference")]
		public virtual System.Int32 DepartmentReference { get; set; }

		/// <summary>
		///Gets the DeptReference property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("DeptReference")]
		public virtual System.String DeptReference { get; set; }

		/// <summary>
		///Gets the DepartmentName property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("DepartmentName")]
		public virtual System.String DepartmentName { get; set; }

		/// <summary>
		///Gets the CCRef property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("CCRef")]
		public virtual System.Int32 CCRef { get; set; }

		/// <summary>
		///Gets the CCReference property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("CCReference")]
		public virtual System.String CCReference { get; set; }

		/// <summary>
		///Gets the CCName property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("CCName")]
		public virtual System.String CCName { get; set; }

		/// <summary>
		///Gets the ManualNICFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ManualNICFlag")]
		public virtual System.Int32? ManualNICFlag { get; set; }

		/// <summary>
		///Gets the ManualSSPFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ManualSSPFlag")]
		public virtual System.Int32? ManualSSPFlag { get; set; }

		/// <summary>
		///Gets the ManualSMPFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ManualSMPFlag")]
		public virtual System.Int32? ManualSMPFlag { get; set; }

		/// <summary>
		///Gets the HolidaysTaken property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolidaysTaken")]
		public virtual System.Double? HolidaysTaken { get; set; }

		/// <summary>
		///Gets the EmployeeEntitlement property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeeEntitlement")]
		public virtual System.Double? EmployeeEntitlement { get; set; }

		/// <summary>
		///Gets the HolDayBF property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolDayBF")]
		public virtual System.Double? HolDayBF { get; set; }

		/// <summary>
		///Gets the PayslipComment property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("PayslipComment")]
		public virtual System.String PayslipComment { get; set; }

		/// <summary>
		///Gets the SLFromDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SLFromDate")]
		public virtual System.DateTime? SLFromDate { get; set; }

		/// <summary>
		///Gets the SLToDate property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SLToDate")]
		public virtual System.DateTime? SLToDate { get; set; }

		/// <summary>
		///Gets the SLPriority property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SLPriority")]
		public virtual System.Int32? SLPriority { get; set; }

		/// <summary>
		///Gets the SLProtEarns property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SLProtEarns")]
		public virtual System.Double? SLProtEarns { get; set; }

		/// <summary>
		///Gets the SortCode property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("SortCode")]
		public virtual System.String SortCode { get; set; }

		/// <summary>
		///Gets the BankAcctNumber property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("BankAcctNumber")]
		public virtual System.String BankAcctNumber { get; set; }

		/// <summary>
		///Gets the BankAcctName property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("BankAcctName")]
		public virtual System.String BankAcctName { get; set; }

		/// <summary>
		///Gets the BldSocNumber property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("BldSocNumber")]
		public virtual System.String BldSocNumber { get; set; }

		/// <summary>
		///Gets the SecondSortCode property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("SecondSortCode")]
		public virtual System.String SecondSortCode { get; set; }

		/// <summary>
		///Gets the SecondBankAcctNumber property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("SecondBankAcctNumber")]
		public virtual System.String SecondBankAcctNumber { get; set; }

		/// <summary>
		///Gets the SecondBankAcctName property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("SecondBankAcctName")]
		public virtual System.String SecondBankAcctName { get; set; }

		/// <summary>
		///Gets the SecondBldSocNumber property value of the wrapped data entity.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = EntityConstants.REQUIRED_ERROR_MESSAGE)]
		[AccessColumnSource("SecondBldSocNumber")]
		public virtual System.String SecondBldSocNumber { get; set; }

		/// <summary>
		///Gets the BACSReference property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("BACSReference")]
		public virtual System.String BACSReference { get; set; }

		/// <summary>
		///Gets the ManualSAPFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ManualSAPFlag")]
		public virtual System.Int32? ManualSAPFlag { get; set; }

		/// <summary>
		///Gets the ManualSPPFlag property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("ManualSPPFlag")]
		public virtual System.Int32? ManualSPPFlag { get; set; }

		/// <summary>
		///Gets the HolUnitsRemain property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolUnitsRemain")]
		public virtual System.Double? HolUnitsRemain { get; set; }

		/// <summary>
		///Gets the HolUnitsTaken property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolUnitsTaken")]
		public virtual System.Double? HolUnitsTaken { get; set; }

		/// <summary>
		///Gets the HolEntitlementPeriod property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolEntitlementPeriod")]
		public virtual System.Int32? HolEntitlementPeriod { get; set; }

		/// <summary>
		///Gets the P45Gross property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("P45Gross")]
		public virtual System.Double? P45Gross { get; set; }

		/// <summary>
		///Gets the P45Tax property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("P45Tax")]
		public virtual System.Double? P45Tax { get; set; }

		/// <summary>
		///Gets the TotalGrossTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalGrossTD")]
		public virtual System.Double? TotalGrossTD { get; set; }

		/// <summary>
		///Gets the NICGrossTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NICGrossTD")]
		public virtual System.Double? NICGrossTD { get; set; }

		/// <summary>
		///Gets the TaxGrossTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TaxGrossTD")]
		public virtual System.Double? TaxGrossTD { get; set; }

		/// <summary>
		///Gets the TotalTaxTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("TotalTaxTD")]
		public virtual System.Double? TotalTaxTD { get; set; }

		/// <summary>
		///Gets the StdEarnsTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("StdEarnsTD")]
		public virtual System.Double? StdEarnsTD { get; set; }

		/// <summary>
		///Gets the EmployerNICTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployerNICTD")]
		public virtual System.Double? EmployerNICTD { get; set; }

		/// <summary>
		///Gets the EmployeeNICTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EmployeeNICTD")]
		public virtual System.Double? EmployeeNICTD { get; set; }

		/// <summary>
		///Gets the SSPPaidTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SSPPaidTD")]
		public virtual System.Double? SSPPaidTD { get; set; }

		/// <summary>
		///Gets the SSPPaidInPIW property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SSPPaidInPIW")]
		public virtual System.Double? SSPPaidInPIW { get; set; }

		/// <summary>
		///Gets the SMPPaidTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPPaidTD")]
		public virtual System.Double? SMPPaidTD { get; set; }

		/// <summary>
		///Gets the SMPWksTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SMPWksTD")]
		public virtual System.Double? SMPWksTD { get; set; }

		/// <summary>
		///Gets the PensnEmployerTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PensnEmployerTD")]
		public virtual System.Double? PensnEmployerTD { get; set; }

		/// <summary>
		///Gets the PensnEmployeeTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("PensnEmployeeTD")]
		public virtual System.Double? PensnEmployeeTD { get; set; }

		/// <summary>
		///Gets the HolPayTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("HolPayTD")]
		public virtual System.Double? HolPayTD { get; set; }

		/// <summary>
		///Gets the NetPayTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("NetPayTD")]
		public virtual System.Double? NetPayTD { get; set; }

		/// <summary>
		///Gets the SAPPaidTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPPaidTD")]
		public virtual System.Double? SAPPaidTD { get; set; }

		/// <summary>
		///Gets the SAPWksTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SAPWksTD")]
		public virtual System.Double? SAPWksTD { get; set; }

		/// <summary>
		///Gets the SPPPaidTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPPaidTD")]
		public virtual System.Double? SPPPaidTD { get; set; }

		/// <summary>
		///Gets the SPPWksTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPWksTD")]
		public virtual System.Double? SPPWksTD { get; set; }

		/// <summary>
		///Gets the SPPAWksTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SPPAWksTD")]
		public virtual System.Double? SPPAWksTD { get; set; }

		/// <summary>
		///Gets the EnterPaymentNotes property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("EnterPaymentNotes")]
		public virtual System.String EnterPaymentNotes { get; set; }

		/// <summary>
		///Gets the SalarySacrificeAmount property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SalarySacrificeAmount")]
		public virtual System.Double? SalarySacrificeAmount { get; set; }

		/// <summary>
		///Gets the GrossPayForSalarySacrifice property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("GrossPayForSalarySacrifice")]
		public virtual System.Double? GrossPayForSalarySacrifice { get; set; }

		/// <summary>
		///Gets the SalarySacrificeTD property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SalarySacrificeTD")]
		public virtual System.Double? SalarySacrificeTD { get; set; }

		/// <summary>
		///Gets the UserID property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("UserID")]
		public virtual System.Int32? UserID { get; set; }

		/// <summary>
		///Gets the SalarySacrificeDeductionAmount property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("SalarySacrificeDeductionAmount")]
		public virtual System.Double? SalarySacrificeDeductionAmount { get; set; }

		/// <summary>
		///Gets the BACSHashRandomString property value of the wrapped data entity.
		/// </summary>
		[AccessColumnSource("BACSHashRandomString")]
		public virtual System.String BACSHashRandomString { get; set; }

		/// <summary>
		/// Creates a deep copy of this entity.
		/// </summary>
		/// <returns>a deep copy of this entity.</returns>
		public virtual System.Object Clone()
		{
			return new ViewUpdatesEntity()
			{
				PeriodStart = this.PeriodStart,
				PeriodEnd = this.PeriodEnd,
				HistoryRef = this.HistoryRef,
				ProcessDate = this.ProcessDate,
				TaxWeek = this.TaxWeek,
				TaxMonth = this.TaxMonth,
				TaxYearStart = this.TaxYearStart,
				PaymentMethod = this.PaymentMethod,
				PaymentPeriod = this.PaymentPeriod,
				ProcessPeriod = this.ProcessPeriod,
				Manual8Wks = this.Manual8Wks,
				NIGross8Wks = this.NIGross8Wks,
				NLPostFlag = this.NLPostFlag,
				NLPostDate = this.NLPostDate,
				OnHoliday = this.OnHoliday,
				HolPrd = this.HolPrd,
				HolBase = this.HolBase,
				HolPay = this.HolPay,
				StartPIWDate = this.StartPIWDate,
				SSPWks = this.SSPWks,
				SSPBand = this.SSPBand,
				SMPWks = this.SMPWks,
				SMPRecovd = this.SMPRecovd,
				SMPNICComp = this.SMPNICComp,
				NICHolRecovd = this.NICHolRecovd,
				RefundFlag = this.RefundFlag,
				ChequeNo = this.ChequeNo,
				EmployerPensCur = this.EmployerPensCur,
				EmployerPensHol = this.EmployerPensHol,
				EmployeePensCur = this.EmployeePensCur,
				EmployeePensHol = this.EmployeePensHol,
				InactiveYear = this.InactiveYear,
				Leaver = this.Leaver,
				SCONRef = this.SCONRef,
				EndPIWDate = this.EndPIWDate,
				WaitDays = this.WaitDays,
				UpdateVersion = this.UpdateVersion,
				AVCAmountCur = this.AVCAmountCur,
				AVCAmountHol = this.AVCAmountHol,
				Status = this.Status,
				EBankPostFlag = this.EBankPostFlag,
				TotalHours = this.TotalHours,
				TotalPay = this.TotalPay,
				SelForHistReport = this.SelForHistReport,
				SAPWks = this.SAPWks,
				SAPRecovd = this.SAPRecovd,
				SAPNICComp = this.SAPNICComp,
				SPPWks = this.SPPWks,
				SPPAWks = this.SPPAWks,
				SPPRecovd = this.SPPRecovd,
				SPPNICComp = this.SPPNICComp,
				FinalPayRun = this.FinalPayRun,
				IncludeOutstandingSxP = this.IncludeOutstandingSxP,
				IncludeOutstandingLoans = this.IncludeOutstandingLoans,
				IncludeOutstandingHolidayFund = this.IncludeOutstandingHolidayFund,
				SMPWeeksCurrentlyDue = this.SMPWeeksCurrentlyDue,
				SAPWeeksCurrentlyDue = this.SAPWeeksCurrentlyDue,
				SPPWeeksCurrentlyDue = this.SPPWeeksCurrentlyDue,
				SPPAWeeksCurrentlyDue = this.SPPAWeeksCurrentlyDue,
				NLPostReference = this.NLPostReference,
				NLBankPostDate = this.NLBankPostDate,
				NLBankPostReference = this.NLBankPostReference,
				TotalGross = this.TotalGross,
				GrossForTax = this.GrossForTax,
				GrossForTaxTD = this.GrossForTaxTD,
				GrossForNIC = this.GrossForNIC,
				FreePayTD = this.FreePayTD,
				AddPayTD = this.AddPayTD,
				AdjustTaxPayTD = this.AdjustTaxPayTD,
				PreTaxPay = this.PreTaxPay,
				PreTaxDed = this.PreTaxDed,
				TaxDueTD = this.TaxDueTD,
				TaxDue = this.TaxDue,
				KCodeRegLimit = this.KCodeRegLimit,
				TaxPaid = this.TaxPaid,
				TaxNotCol = this.TaxNotCol,
				TaxPaidTD = this.TaxPaidTD,
				PstTaxPay = this.PstTaxPay,
				PstTaxDed = this.PstTaxDed,
				CourtOrders = this.CourtOrders,
				StdNICEarns = this.StdNICEarns,
				EmployeeNIC = this.EmployeeNIC,
				EmployeeNICForPayslip = this.EmployeeNICForPayslip,
				EmployerNIC = this.EmployerNIC,
				ConOutNICEarns = this.ConOutNICEarns,
				ConOutNICEmployee = this.ConOutNICEmployee,
				NetPay1 = this.NetPay1,
				CashRndBF = this.CashRndBF,
				NetPay2 = this.NetPay2,
				CashRndCF = this.CashRndCF,
				RndNetPay = this.RndNetPay,
				TaxCode = this.TaxCode,
				Wk1BasisFlag = this.Wk1BasisFlag,
				SSPPaid = this.SSPPaid,
				SMPPaid = this.SMPPaid,
				NICat = this.NICat,
				ConOutFlag = this.ConOutFlag,
				NICHolNotConOut = this.NICHolNotConOut,
				EmployerRebate = this.EmployerRebate,
				NICEarnsToLEL = this.NICEarnsToLEL,
				NICEarnsToET = this.NICEarnsToET,
				NICEarnsToUAP = this.NICEarnsToUAP,
				NICEarnsToUEL = this.NICEarnsToUEL,
				EmployeeRebate = this.EmployeeRebate,
				NICEarnsToEeET = this.NICEarnsToEeET,
				NICEarnsToErET = this.NICEarnsToErET,
				TaxCreditsCur = this.TaxCreditsCur,
				TaxCreditsHol = this.TaxCreditsHol,
				SLRPaymentCur = this.SLRPaymentCur,
				SLRPaymentHol = this.SLRPaymentHol,
				StdNICEarnsHol = this.StdNICEarnsHol,
				TaxRefundWithheld = this.TaxRefundWithheld,
				PaidTaxRefundWithheld = this.PaidTaxRefundWithheld,
				EmploymentStatus = this.EmploymentStatus,
				EmployeeRebatePaid = this.EmployeeRebatePaid,
				TotalAttachCosts = this.TotalAttachCosts,
				Pensionable = this.Pensionable,
				HolidayFundTD = this.HolidayFundTD,
				HolidayFundPaid = this.HolidayFundPaid,
				HolidayFundAccrued = this.HolidayFundAccrued,
				HolidaySchemeRef = this.HolidaySchemeRef,
				HolidayFundPaidHol = this.HolidayFundPaidHol,
				HolidayFundAccruedHol = this.HolidayFundAccruedHol,
				PrimaryRebate = this.PrimaryRebate,
				SecondaryRebate = this.SecondaryRebate,
				DirEENICCur = this.DirEENICCur,
				DirERNICCur = this.DirERNICCur,
				DirERRebateCur = this.DirERRebateCur,
				DirEERebateCur = this.DirEERebateCur,
				DirNICatPrv1 = this.DirNICatPrv1,
				DirNIContPrv1 = this.DirNIContPrv1,
				DirEENICPrv1 = this.DirEENICPrv1,
				DirERNICPrv1 = this.DirERNICPrv1,
				DirERRebatePrv1 = this.DirERRebatePrv1,
				DirEERebatePrv1 = this.DirEERebatePrv1,
				DirEarnsAdjPrv1 = this.DirEarnsAdjPrv1,
				DirNICatPrv2 = this.DirNICatPrv2,
				DirNIContPrv2 = this.DirNIContPrv2,
				DirEENICPrv2 = this.DirEENICPrv2,
				DirERNICPrv2 = this.DirERNICPrv2,
				DirERRebatePrv2 = this.DirERRebatePrv2,
				DirEERebatePrv2 = this.DirEERebatePrv2,
				DirEarnsAdjPrv2 = this.DirEarnsAdjPrv2,
				DirNICatPrv3 = this.DirNICatPrv3,
				DirNIContPrv3 = this.DirNIContPrv3,
				DirEENICPrv3 = this.DirEENICPrv3,
				DirERNICPrv3 = this.DirERNICPrv3,
				DirERRebatePrv3 = this.DirERRebatePrv3,
				DirEERebatePrv3 = this.DirEERebatePrv3,
				DirEarnsAdjPrv3 = this.DirEarnsAdjPrv3,
				RndNetPaySecAcc = this.RndNetPaySecAcc,
				ManualNI = this.ManualNI,
				NetForGrossCur = this.NetForGrossCur,
				NetForGrossHol = this.NetForGrossHol,
				PayByNet = this.PayByNet,
				TaxCostOfNetPay = this.TaxCostOfNetPay,
				NICostOfNetPay = this.NICostOfNetPay,
				CostOfNetPay = this.CostOfNetPay,
				TotalLoansPaid = this.TotalLoansPaid,
				TotalLoansPaidHol = this.TotalLoansPaidHol,
				SAPPaid = this.SAPPaid,
				SPPPaid = this.SPPPaid,
				HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer,
				Surname = this.Surname,
				Forename = this.Forename,
				Title = this.Title,
				TitleAndName = this.TitleAndName,
				Address1 = this.Address1,
				Address2 = this.Address2,
				Address3 = this.Address3,
				Address4 = this.Address4,
				Address5 = this.Address5,
				Postcode = this.Postcode,
				EmailAddress = this.EmailAddress,
				Telephone = this.Telephone,
				Gender = this.Gender,
				MaritalStatus = this.MaritalStatus,
				NINumber = this.NINumber,
				WorksNumber = this.WorksNumber,
				DirectorStatus = this.DirectorStatus,
				Sensitivity = this.Sensitivity,
				DateDirshipBegan = this.DateDirshipBegan,
				PayStatus = this.PayStatus,
				UseAttachTables = this.UseAttachTables,
				DepartmentReference = this.DepartmentReference,
				DeptReference = this.DeptReference,
				DepartmentName = this.DepartmentName,
				CCRef = this.CCRef,
				CCReference = this.CCReference,
				CCName = this.CCName,
				ManualNICFlag = this.ManualNICFlag,
				ManualSSPFlag = this.ManualSSPFlag,
				ManualSMPFlag = this.ManualSMPFlag,
				HolidaysTaken = this.HolidaysTaken,
				EmployeeEntitlement = this.EmployeeEntitlement,
				HolDayBF = this.HolDayBF,
				PayslipComment = this.PayslipComment,
				SLFromDate = this.SLFromDate,
				SLToDate = this.SLToDate,
				SLPriority = this.SLPriority,
				SLProtEarns = this.SLProtEarns,
				SortCode = this.SortCode,
				BankAcctNumber = this.BankAcctNumber,
				BankAcctName = this.BankAcctName,
				BldSocNumber = this.BldSocNumber,
				SecondSortCode = this.SecondSortCode,
				SecondBankAcctNumber = this.SecondBankAcctNumber,
				SecondBankAcctName = this.SecondBankAcctName,
				SecondBldSocNumber = this.SecondBldSocNumber,
				BACSReference = this.BACSReference,
				ManualSAPFlag = this.ManualSAPFlag,
				ManualSPPFlag = this.ManualSPPFlag,
				HolUnitsRemain = this.HolUnitsRemain,
				HolUnitsTaken = this.HolUnitsTaken,
				HolEntitlementPeriod = this.HolEntitlementPeriod,
				P45Gross = this.P45Gross,
				P45Tax = this.P45Tax,
				TotalGrossTD = this.TotalGrossTD,
				NICGrossTD = this.NICGrossTD,
				TaxGrossTD = this.TaxGrossTD,
				TotalTaxTD = this.TotalTaxTD,
				StdEarnsTD = this.StdEarnsTD,
				EmployerNICTD = this.EmployerNICTD,
				EmployeeNICTD = this.EmployeeNICTD,
				SSPPaidTD = this.SSPPaidTD,
				SSPPaidInPIW = this.SSPPaidInPIW,
				SMPPaidTD = this.SMPPaidTD,
				SMPWksTD = this.SMPWksTD,
				PensnEmployerTD = this.PensnEmployerTD,
				PensnEmployeeTD = this.PensnEmployeeTD,
				HolPayTD = this.HolPayTD,
				NetPayTD = this.NetPayTD,
				SAPPaidTD = this.SAPPaidTD,
				SAPWksTD = this.SAPWksTD,
				SPPPaidTD = this.SPPPaidTD,
				SPPWksTD = this.SPPWksTD,
				SPPAWksTD = this.SPPAWksTD,
				EnterPaymentNotes = this.EnterPaymentNotes,
				SalarySacrificeAmount = this.SalarySacrificeAmount,
				GrossPayForSalarySacrifice = this.GrossPayForSalarySacrifice,
				SalarySacrificeTD = this.SalarySacrificeTD,
				UserID = this.UserID,
				SalarySacrificeDeductionAmount = this.SalarySacrificeDeductionAmount,
				BACSHashRandomString = this.BACSHashRandomString
			};
		}

		public override int GetHashCode()
		{
			int result = 37;
					Entity.Hash(ref result, this.PeriodStart);
					Entity.Hash(ref result, this.PeriodEnd);
					Entity.Hash(ref result, this.HistoryRef);
					Entity.Hash(ref result, this.ProcessDate);
					Entity.Hash(ref result, this.TaxWeek);
					Entity.Hash(ref result, this.TaxMonth);
					Entity.Hash(ref result, this.TaxYearStart);
					Entity.Hash(ref result, this.PaymentMethod);
					Entity.Hash(ref result, this.PaymentPeriod);
					Entity.Hash(ref result, this.ProcessPeriod);
					Entity.Hash(ref result, this.Manual8Wks);
					Entity.Hash(ref result, this.NIGross8Wks);
					Entity.Hash(ref result, this.NLPostFlag);
					Entity.Hash(ref result, this.NLPostDate);
					Entity.Hash(ref result, this.OnHoliday);
					Entity.Hash(ref result, this.HolPrd);
					Entity.Hash(ref result, this.HolBase);
					Entity.Hash(ref result, this.HolPay);
					Entity.Hash(ref result, this.StartPIWDate);
					Entity.Hash(ref result, this.SSPWks);
					Entity.Hash(ref result, this.SSPBand);
					Entity.Hash(ref result, this.SMPWks);
					Entity.Hash(ref result, this.SMPRecovd);
					Entity.Hash(ref result, this.SMPNICComp);
					Entity.Hash(ref result, this.NICHolRecovd);
					Entity.Hash(ref result, this.RefundFlag);
					Entity.Hash(ref result, this.ChequeNo);
					Entity.Hash(ref result, this.EmployerPensCur);
					Entity.Hash(ref result, this.EmployerPensHol);
					Entity.Hash(ref result, this.EmployeePensCur);
					Entity.Hash(ref result, this.EmployeePensHol);
					Entity.Hash(ref result, this.InactiveYear);
					Entity.Hash(ref result, this.Leaver);
					Entity.Hash(ref result, this.SCONRef);
					Entity.Hash(ref result, this.EndPIWDate);
					Entity.Hash(ref result, this.WaitDays);
					Entity.Hash(ref result, this.UpdateVersion);
					Entity.Hash(ref result, this.AVCAmountCur);
					Entity.Hash(ref result, this.AVCAmountHol);
					Entity.Hash(ref result, this.Status);
					Entity.Hash(ref result, this.EBankPostFlag);
					Entity.Hash(ref result, this.TotalHours);
					Entity.Hash(ref result, this.TotalPay);
					Entity.Hash(ref result, this.SelForHistReport);
					Entity.Hash(ref result, this.SAPWks);
					Entity.Hash(ref result, this.SAPRecovd);
					Entity.Hash(ref result, this.SAPNICComp);
					Entity.Hash(ref result, this.SPPWks);
					Entity.Hash(ref result, this.SPPAWks);
					Entity.Hash(ref result, this.SPPRecovd);
					Entity.Hash(ref result, this.SPPNICComp);
					Entity.Hash(ref result, this.FinalPayRun);
					Entity.Hash(ref result, this.IncludeOutstandingSxP);
					Entity.Hash(ref result, this.IncludeOutstandingLoans);
					Entity.Hash(ref result, this.IncludeOutstandingHolidayFund);
					Entity.Hash(ref result, this.SMPWeeksCurrentlyDue);
					Entity.Hash(ref result, this.SAPWeeksCurrentlyDue);
					Entity.Hash(ref result, this.SPPWeeksCurrentlyDue);
					Entity.Hash(ref result, this.SPPAWeeksCurrentlyDue);
					Entity.Hash(ref result, this.NLPostReference);
					Entity.Hash(ref result, this.NLBankPostDate);
					Entity.Hash(ref result, this.NLBankPostReference);
					Entity.Hash(ref result, this.TotalGross);
					Entity.Hash(ref result, this.GrossForTax);
					Entity.Hash(ref result, this.GrossForTaxTD);
					Entity.Hash(ref result, this.GrossForNIC);
					Entity.Hash(ref result, this.FreePayTD);
					Entity.Hash(ref result, this.AddPayTD);
					Entity.Hash(ref result, this.AdjustTaxPayTD);
					Entity.Hash(ref result, this.PreTaxPay);
					Entity.Hash(ref result, this.PreTaxDed);
					Entity.Hash(ref result, this.TaxDueTD);
					Entity.Hash(ref result, this.TaxDue);
					Entity.Hash(ref result, this.KCodeRegLimit);
					Entity.Hash(ref result, this.TaxPaid);
					Entity.Hash(ref result, this.TaxNotCol);
					Entity.Hash(ref result, this.TaxPaidTD);
					Entity.Hash(ref result, this.PstTaxPay);
					Entity.Hash(ref result, this.PstTaxDed);
					Entity.Hash(ref result, this.CourtOrders);
					Entity.Hash(ref result, this.StdNICEarns);
					Entity.Hash(ref result, this.EmployeeNIC);
					Entity.Hash(ref result, this.EmployeeNICForPayslip);
					Entity.Hash(ref result, this.EmployerNIC);
					Entity.Hash(ref result, this.ConOutNICEarns);
					Entity.Hash(ref result, this.ConOutNICEmployee);
					Entity.Hash(ref result, this.NetPay1);
					Entity.Hash(ref result, this.CashRndBF);
					Entity.Hash(ref result, this.NetPay2);
					Entity.Hash(ref result, this.CashRndCF);
					Entity.Hash(ref result, this.RndNetPay);
					Entity.Hash(ref result, this.TaxCode);
					Entity.Hash(ref result, this.Wk1BasisFlag);
					Entity.Hash(ref result, this.SSPPaid);
					Entity.Hash(ref result, this.SMPPaid);
					Entity.Hash(ref result, this.NICat);
					Entity.Hash(ref result, this.ConOutFlag);
					Entity.Hash(ref result, this.NICHolNotConOut);
					Entity.Hash(ref result, this.EmployerRebate);
					Entity.Hash(ref result, this.NICEarnsToLEL);
					Entity.Hash(ref result, this.NICEarnsToET);
					Entity.Hash(ref result, this.NICEarnsToUAP);
					Entity.Hash(ref result, this.NICEarnsToUEL);
					Entity.Hash(ref result, this.EmployeeRebate);
					Entity.Hash(ref result, this.NICEarnsToEeET);
					Entity.Hash(ref result, this.NICEarnsToErET);
					Entity.Hash(ref result, this.TaxCreditsCur);
					Entity.Hash(ref result, this.TaxCreditsHol);
					Entity.Hash(ref result, this.SLRPaymentCur);
					Entity.Hash(ref result, this.SLRPaymentHol);
					Entity.Hash(ref result, this.StdNICEarnsHol);
					Entity.Hash(ref result, this.TaxRefundWithheld);
					Entity.Hash(ref result, this.PaidTaxRefundWithheld);
					Entity.Hash(ref result, this.EmploymentStatus);
					Entity.Hash(ref result, this.EmployeeRebatePaid);
					Entity.Hash(ref result, this.TotalAttachCosts);
					Entity.Hash(ref result, this.Pensionable);
					Entity.Hash(ref result, this.HolidayFundTD);
					Entity.Hash(ref result, this.HolidayFundPaid);
					Entity.Hash(ref result, this.HolidayFundAccrued);
					Entity.Hash(ref result, this.HolidaySchemeRef);
					Entity.Hash(ref result, this.HolidayFundPaidHol);
					Entity.Hash(ref result, this.HolidayFundAccruedHol);
					Entity.Hash(ref result, this.PrimaryRebate);
					Entity.Hash(ref result, this.SecondaryRebate);
					Entity.Hash(ref result, this.DirEENICCur);
					Entity.Hash(ref result, this.DirERNICCur);
					Entity.Hash(ref result, this.DirERRebateCur);
					Entity.Hash(ref result, this.DirEERebateCur);
					Entity.Hash(ref result, this.DirNICatPrv1);
					Entity.Hash(ref result, this.DirNIContPrv1);
					Entity.Hash(ref result, this.DirEENICPrv1);
					Entity.Hash(ref result, this.DirERNICPrv1);
					Entity.Hash(ref result, this.DirERRebatePrv1);
					Entity.Hash(ref result, this.DirEERebatePrv1);
					Entity.Hash(ref result, this.DirEarnsAdjPrv1);
					Entity.Hash(ref result, this.DirNICatPrv2);
					Entity.Hash(ref result, this.DirNIContPrv2);
					Entity.Hash(ref result, this.DirEENICPrv2);
					Entity.Hash(ref result, this.DirERNICPrv2);
					Entity.Hash(ref result, this.DirERRebatePrv2);
					Entity.Hash(ref result, this.DirEERebatePrv2);
					Entity.Hash(ref result, this.DirEarnsAdjPrv2);
					Entity.Hash(ref result, this.DirNICatPrv3);
					Entity.Hash(ref result, this.DirNIContPrv3);
					Entity.Hash(ref result, this.DirEENICPrv3);
					Entity.Hash(ref result, this.DirERNICPrv3);
					Entity.Hash(ref result, this.DirERRebatePrv3);
					Entity.Hash(ref result, this.DirEERebatePrv3);
					Entity.Hash(ref result, this.DirEarnsAdjPrv3);
					Entity.Hash(ref result, this.RndNetPaySecAcc);
					Entity.Hash(ref result, this.ManualNI);
					Entity.Hash(ref result, this.NetForGrossCur);
					Entity.Hash(ref result, this.NetForGrossHol);
					Entity.Hash(ref result, this.PayByNet);
					Entity.Hash(ref result, this.TaxCostOfNetPay);
					Entity.Hash(ref result, this.NICostOfNetPay);
					Entity.Hash(ref result, this.CostOfNetPay);
					Entity.Hash(ref result, this.TotalLoansPaid);
					Entity.Hash(ref result, this.TotalLoansPaidHol);
					Entity.Hash(ref result, this.SAPPaid);
					Entity.Hash(ref result, this.SPPPaid);
					Entity.Hash(ref result, this.HolidayFundPaidByEmployer);
					Entity.Hash(ref result, this.Surname);
					Entity.Hash(ref result, this.Forename);
					Entity.Hash(ref result, this.Title);
					Entity.Hash(ref result, this.TitleAndName);
					Entity.Hash(ref result, this.Address1);
					Entity.Hash(ref result, this.Address2);
					Entity.Hash(ref result, this.Address3);
					Entity.Hash(ref result, this.Address4);
					Entity.Hash(ref result, this.Address5);
					Entity.Hash(ref result, this.Postcode);
					Entity.Hash(ref result, this.EmailAddress);
					Entity.Hash(ref result, this.Telephone);
					Entity.Hash(ref result, this.Gender);
					Entity.Hash(ref result, this.MaritalStatus);
					Entity.Hash(ref result, this.NINumber);
					Entity.Hash(ref result, this.WorksNumber);
					Entity.Hash(ref result, this.DirectorStatus);
					Entity.Hash(ref result, this.Sensitivity);
					Entity.Hash(ref result, this.DateDirshipBegan);
					Entity.Hash(ref result, this.PayStatus);
					Entity.Hash(ref result, this.UseAttachTables);
					Entity.Hash(ref result, this.DepartmentReference);
					Entity.Hash(ref result, this.DeptReference);
					Entity.Hash(ref result, this.DepartmentName);
					Entity.Hash(ref result, this.CCRef);
					Entity.Hash(ref result, this.CCReference);
					Entity.Hash(ref result, this.CCName);
					Entity.Hash(ref result, this.ManualNICFlag);
					Entity.Hash(ref result, this.ManualSSPFlag);
					Entity.Hash(ref result, this.ManualSMPFlag);
					Entity.Hash(ref result, this.HolidaysTaken);
					Entity.Hash(ref result, this.EmployeeEntitlement);
					Entity.Hash(ref result, this.HolDayBF);
					Entity.Hash(ref result, this.PayslipComment);
					Entity.Hash(ref result, this.SLFromDate);
					Entity.Hash(ref result, this.SLToDate);
					Entity.Hash(ref result, this.SLPriority);
					Entity.Hash(ref result, this.SLProtEarns);
					Entity.Hash(ref result, this.SortCode);
					Entity.Hash(ref result, this.BankAcctNumber);
					Entity.Hash(ref result, this.BankAcctName);
					Entity.Hash(ref result, this.BldSocNumber);
					Entity.Hash(ref result, this.SecondSortCode);
					Entity.Hash(ref result, this.SecondBankAcctNumber);
					Entity.Hash(ref result, this.SecondBankAcctName);
					Entity.Hash(ref result, this.SecondBldSocNumber);
					Entity.Hash(ref result, this.BACSReference);
					Entity.Hash(ref result, this.ManualSAPFlag);
					Entity.Hash(ref result, this.ManualSPPFlag);
					Entity.Hash(ref result, this.HolUnitsRemain);
					Entity.Hash(ref result, this.HolUnitsTaken);
					Entity.Hash(ref result, this.HolEntitlementPeriod);
					Entity.Hash(ref result, this.P45Gross);
					Entity.Hash(ref result, this.P45Tax);
					Entity.Hash(ref result, this.TotalGrossTD);
					Entity.Hash(ref result, this.NICGrossTD);
					Entity.Hash(ref result, this.TaxGrossTD);
					Entity.Hash(ref result, this.TotalTaxTD);
					Entity.Hash(ref result, this.StdEarnsTD);
					Entity.Hash(ref result, this.EmployerNICTD);
					Entity.Hash(ref result, this.EmployeeNICTD);
					Entity.Hash(ref result, this.SSPPaidTD);
					Entity.Hash(ref result, this.SSPPaidInPIW);
					Entity.Hash(ref result, this.SMPPaidTD);
					Entity.Hash(ref result, this.SMPWksTD);
					Entity.Hash(ref result, this.PensnEmployerTD);
					Entity.Hash(ref result, this.PensnEmployeeTD);
					Entity.Hash(ref result, this.HolPayTD);
					Entity.Hash(ref result, this.NetPayTD);
					Entity.Hash(ref result, this.SAPPaidTD);
					Entity.Hash(ref result, this.SAPWksTD);
					Entity.Hash(ref result, this.SPPPaidTD);
					Entity.Hash(ref result, this.SPPWksTD);
					Entity.Hash(ref result, this.SPPAWksTD);
					Entity.Hash(ref result, this.EnterPaymentNotes);
					Entity.Hash(ref result, this.SalarySacrificeAmount);
					Entity.Hash(ref result, this.GrossPayForSalarySacrifice);
					Entity.Hash(ref result, this.SalarySacrificeTD);
					Entity.Hash(ref result, this.UserID);
					Entity.Hash(ref result, this.SalarySacrificeDeductionAmount);
					Entity.Hash(ref result, this.BACSHashRandomString);
			return result;
		}
	}
}

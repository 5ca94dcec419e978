namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// The kinds of payroll report. A report names its kind by number in its "type" query
	/// attribute; the kind decides which rules, filters and security joins shape its query.
	/// Unset is the kind of a context that has not yet read a report's attributes.
	/// </summary>
	public enum PayrollReportTypes
	{
		Unset = -1,
		None = 0,
		Employee,
		Company,
		Absence,
		CarsAndFuel,
		YearEnd,
		PreUpdate,
		History,
		Variance,
		Payslip,
		Cheque,
		HistoricalPayslip,
		P11,
		P32,
		P35,
		P1460,
		CashAnalysis,
		CompanyStats,
		AdhocReport,
		P1460Form,
		Department,
		CostCentre,
		PensionScheme,
		HolidayScheme,
		AttachmentType,
		PaymentType,
		DeductionType,
		CompanyQDPattern,
		SSPBand,
		TaxBand,
		MinimumWage,
		NominalLink,
		NiInformation,
		CoinAnalysis,
		BusinessMileageBand,
		CarCCBand,
		ContactAddress,
		CompanyTables,
		NomLinkSettings,
		DefaultVariances,
		AuditRecords,
		Forecast,
		ForecastVar,
		AttachmentBand,
		P32Payments,
		NationalHolidays,
		LoanTypes,
		CO2Reductions,
		CO2NonApp,
		P38AEmployees,
		ScheduleOfPayments,
		TaxCodeHistory,
		NiInformation_Directors,
		OnlineHistoricalPayslip
	}

	/// <summary>
	/// Where a total of employment allowance already claimed is read from: the figures this run
	/// wrote to the ad hoc report table, or those stored with the P32 statutory funding.
	/// </summary>
	public enum SumFrom
	{
		AdHocTable,
		StatutoryFunding
	}
}

using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// A auto-generated Projection
	/// </summary>
	public class ViewCompanyTablesProjection : BaseProjectedDomainEntity<ViewCompanyTablesIdentifier>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewCompanyTablesProjection"/> class.
		/// </summary>
		/// <param name="state">The state this Projection should represent.</param>
		public ViewCompanyTablesProjection(IState state) : base(state)
		{
		}

		/// <summary>
		/// Establishes the type of the ProjectionOf entity.
		/// </summary>
		public override Type EntityType
		{
			// The copy keeps reporting the same entity type, because this getter returns a
			// constant rather than per-instance data.
			get { return typeof(ViewCompanyTablesEntity); }
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		/// <returns>A System.Object that is a deep copy of this object.</returns>
		public override object Clone()
		{
			// Builds the copy through the same constructor and hands it the same State instance.
			// Only the properties listed below are then assigned, so a property added to the class
			// but left out here keeps its default in the copy. All values are DateTime, nullable
			// numbers, or strings, so the copy holds equal values and shares no mutable data with
			// this instance.
			return new ViewCompanyTablesProjection(State)
			       	{
			       		EndOfTaxYear = EndOfTaxYear, 
			       		ValidFrom = ValidFrom, 
			       		SSPWaitDays = SSPWaitDays, 
			       		SSPLinkDays = SSPLinkDays, 
			       		SSPMaxWks = SSPMaxWks, 
			       		SSPTranWks = SSPTranWks, 
			       		SSPPercThresh = SSPPercThresh, 
			       		SSPNICCompn = SSPNICCompn, 
			       		SSPMaxAgeFemale = SSPMaxAgeFemale, 
			       		SSPMaxAgeMale = SSPMaxAgeMale, 
			       		SMPMaxHigh = SMPMaxHigh, 
			       		SMPMaxLow = SMPMaxLow, 
			       		SAPMaxHigh = SAPMaxHigh, 
			       		SAPMaxLow = SAPMaxLow, 
			       		SPPMaxWeeks = SPPMaxWeeks, 
			       		ShPPMaxWeeks = ShPPMaxWeeks, 
			       		SMPLowRate = SMPLowRate, 
			       		SMPPerc = SMPPerc, 
			       		SMPLowRatePerc = SMPLowRatePerc, 
			       		SAPLowRate = SAPLowRate, 
			       		SAPPerc = SAPPerc, 
			       		SAPLowRatePerc = SAPLowRatePerc, 
			       		SPPRate = SPPRate, 
			       		ShPPRate = ShPPRate, 
			       		SPPRatePerc = SPPRatePerc, 
			       		ShPPRatePerc = ShPPRatePerc, 
			       		SMPRecovdLrgEmp = SMPRecovdLrgEmp, 
			       		SMPRecovdSmlEmp = SMPRecovdSmlEmp, 
			       		SMPNICStdCompnPerc = SMPNICStdCompnPerc, 
			       		KCodeRegLim = KCodeRegLim, 
			       		CarTaxYearDate = CarTaxYearDate, 
			       		CarPerc = CarPerc, 
			       		CarAgeToDate = CarAgeToDate, 
			       		CarOldAge = CarOldAge, 
			       		CarP32Mth = CarP32Mth, 
			       		CarListPerc = CarListPerc, 
			       		CarMaxPrice = CarMaxPrice, 
			       		CarMaxCapital = CarMaxCapital, 
			       		CarClassicPrice = CarClassicPrice, 
			       		CarClassicAge = CarClassicAge, 
			       		SMPNICompnSml = SMPNICompnSml, 
			       		CarsNoCC = CarsNoCC, 
			       		CarMinAccessory = CarMinAccessory, 
			       		FuelRedElec = FuelRedElec, 
			       		FuelRedHybrid = FuelRedHybrid, 
			       		FuelRedE85 = FuelRedE85, 
			       		FuelRedBiFuel = FuelRedBiFuel, 
			       		FuelRedConv = FuelRedConv, 
			       		EmergencyTaxCode = EmergencyTaxCode, 
			       		ScottishBRVariance = ScottishBRVariance, 
			       		SLRThreshold = SLRThreshold, 
			       		SLRRate = SLRRate, 
			       		SMPMaxHighPrvYr = SMPMaxHighPrvYr, 
			       		SMPMaxLowPrvYr = SMPMaxLowPrvYr, 
			       		SMPLowRatePrvYr = SMPLowRatePrvYr, 
			       		SMPPercPrvYr = SMPPercPrvYr, 
			       		CarFuelRate = CarFuelRate, 
						SAPMaxHighPrvYr = SAPMaxHighPrvYr, 
						SAPMaxLowPrvYr = SAPMaxLowPrvYr, 
						SAPLowRatePrvYr = SAPLowRatePrvYr, 
						SAPPercPrvYr = SAPPercPrvYr, 
						SAPLowRatePercPrvYr = SAPLowRatePercPrvYr, 
						SPPMaxWeeksPrvYr = SPPMaxWeeksPrvYr, 
						ShPPMaxWeeksPrvYr = ShPPMaxWeeksPrvYr, 
						SPPRatePrvYr = SPPRatePrvYr, 
						ShPPRatePrvYr = ShPPRatePrvYr, 
						SPPRatePercPrvYr = SPPRatePercPrvYr, 
						ShPPRatePercPrvYr = ShPPRatePercPrvYr, 
						ApplySSPAgeRestrictions = ApplySSPAgeRestrictions, 
						MaxKITDays = MaxKITDays, 
						LegalMinHolidayWeeks = LegalMinHolidayWeeks, 
						SmallEmployerFlag = SmallEmployerFlag, 
						AutoenrolmentMinimumAge = AutoenrolmentMinimumAge, 
						AutoenrolmentLowerAge = AutoenrolmentLowerAge, 
						AutoenrolmentUpperAge = AutoenrolmentUpperAge, 
						AutoenrolmentMinimumEmployerContribution = AutoenrolmentMinimumEmployerContribution, 
						AutoenrolmentMinimumEmployeeContribution = AutoenrolmentMinimumEmployeeContribution, 
						AutoenrolmentMinimumTotalContribution = AutoenrolmentMinimumTotalContribution, 
						GARRADEXPensionPayFactor = GARRADEXPensionPayFactor,
						GARRADEXDefaultWTEHours = GARRADEXDefaultWTEHours};
		}

		#region Property and Hash
		/// <summary>
		/// Starts from the seed 37 and folds every property into the running value, one call per
		/// property. Two instances with equal values in all of these properties get the same hash.
		/// A property missing from this list has no effect on the result, so keep this list and the
		/// Clone list in step.
		/// </summary>
		public override int GetHashCode()
		{
			// Seed value; every projection in this namespace starts from 37, so the seed alone
			// does not tell the types apart.
			int hash = 37;
			// EndOfTaxYear and ValidFrom are non-nullable DateTime values. An unset value still
			// contributes DateTime.MinValue rather than being skipped.
			Hash(ref hash, EndOfTaxYear);
			Hash(ref hash, ValidFrom);
			// From here on most values are nullable. A null is passed to Hash like any other
			// value, so how null is folded in is decided there.
			Hash(ref hash, SSPWaitDays);
			Hash(ref hash, SSPLinkDays);
			Hash(ref hash, SSPMaxWks);
			Hash(ref hash, SSPTranWks);
			Hash(ref hash, SSPPercThresh);
			Hash(ref hash, SSPNICCompn);
			Hash(ref hash, SSPMaxAgeFemale);
			Hash(ref hash, SSPMaxAgeMale);
			Hash(ref hash, SMPMaxHigh);
			Hash(ref hash, SMPMaxLow);
			Hash(ref hash, SAPMaxHigh);
			Hash(ref hash, SAPMaxLow);
			Hash(ref hash, SPPMaxWeeks);
			Hash(ref hash, ShPPMaxWeeks);
			Hash(ref hash, SMPLowRate);
			Hash(ref hash, SMPPerc);
			Hash(ref hash, SMPLowRatePerc);
			Hash(ref hash, SAPLowRate);
			Hash(ref hash, SAPPerc);
			Hash(ref hash, SAPLowRatePerc);
			Hash(ref hash, SPPRate);
			Hash(ref hash, ShPPRate);
			Hash(ref hash, SPPRatePerc);
			Hash(ref hash, ShPPRatePerc);
			Hash(ref hash, SMPRecovdLrgEmp);
			Hash(ref hash, SMPRecovdSmlEmp);
			Hash(ref hash, SMPNICStdCompnPerc);
			Hash(ref hash, KCodeRegLim);
			// CarTaxYearDate and CarAgeToDate are nullable dates, unlike the two dates at the top.
			Hash(ref hash, CarTaxYearDate);
			Hash(ref hash, CarPerc);
			Hash(ref hash, CarAgeToDate);
			Hash(ref hash, CarOldAge);
			Hash(ref hash, CarP32Mth);
			Hash(ref hash, CarListPerc);
			Hash(ref hash, CarMaxPrice);
			Hash(ref hash, CarMaxCapital);
			Hash(ref hash, CarClassicPrice);
			Hash(ref hash, CarClassicAge);
			Hash(ref hash, SMPNICompnSml);
			Hash(ref hash, CarsNoCC);
			Hash(ref hash, CarMinAccessory);
			Hash(ref hash, FuelRedElec);
			Hash(ref hash, FuelRedHybrid);
			Hash(ref hash, FuelRedE85);
			Hash(ref hash, FuelRedBiFuel);
			Hash(ref hash, FuelRedConv);
			// EmergencyTaxCode is the only string in this projection. A null reference and an
			// empty string are separate values at this point.
			Hash(ref hash, EmergencyTaxCode);
			Hash(ref hash, ScottishBRVariance);
			Hash(ref hash, SLRThreshold);
			Hash(ref hash, SLRRate);
			Hash(ref hash, SMPMaxHighPrvYr);
			Hash(ref hash, SMPMaxLowPrvYr);
			Hash(ref hash, SMPLowRatePrvYr);
			Hash(ref hash, SMPPercPrvYr);
			Hash(ref hash, CarFuelRate);
			Hash(ref hash, SAPMaxHighPrvYr);
			Hash(ref hash, SAPMaxLowPrvYr);
			Hash(ref hash, SAPLowRatePrvYr);
			Hash(ref hash, SAPPercPrvYr);
			Hash(ref hash, SAPLowRatePercPrvYr);
			Hash(ref hash, SPPMaxWeeksPrvYr);
			Hash(ref hash, ShPPMaxWeeksPrvYr);
			Hash(ref hash, SPPRatePrvYr);
			Hash(ref hash, ShPPRatePrvYr);
			Hash(ref hash, SPPRatePercPrvYr);
			Hash(ref hash, ShPPRatePercPrvYr);
			// ApplySSPAgeRestrictions and SmallEmployerFlag are nullable ints, not bools. Any
			// integer, or null, reaches the hash unchanged.
			Hash(ref hash, ApplySSPAgeRestrictions);
			Hash(ref hash, MaxKITDays);
			Hash(ref hash, LegalMinHolidayWeeks);
			Hash(ref hash, SmallEmployerFlag);
			Hash(ref hash, AutoenrolmentMinimumAge);
			Hash(ref hash, AutoenrolmentLowerAge);
			Hash(ref hash, AutoenrolmentUpperAge);
			Hash(ref hash, AutoenrolmentMinimumEmployerContribution);
			Hash(ref hash, AutoenrolmentMinimumEmployeeContribution);
			Hash(ref hash, AutoenrolmentMinimumTotalContribution);
			Hash(ref hash, GARRADEXPensionPayFactor);
			Hash(ref hash, GARRADEXDefaultWTEHours);
			// The result is the running value after the last property; nothing is mixed in after
			// GARRADEXDefaultWTEHours.
			return hash;
		}
		
		/// <summary>
		/// Gets or Sets the EndOfTaxYear
		/// </summary>
		public virtual System.DateTime EndOfTaxYear { get; set; }
		
		/// <summary>
		/// Gets or Sets the ValidFrom
		/// </summary>
		public virtual System.DateTime ValidFrom { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPWaitDays
		/// </summary>
		public virtual System.Nullable<short> SSPWaitDays { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPLinkDays
		/// </summary>
		public virtual System.Nullable<short> SSPLinkDays { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPMaxWks
		/// </summary>
		public virtual System.Nullable<short> SSPMaxWks { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPTranWks
		/// </summary>
		public virtual System.Nullable<short> SSPTranWks { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPPercThresh
		/// </summary>
		public virtual System.Nullable<double> SSPPercThresh { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPNICCompn
		/// </summary>
		public virtual System.Nullable<double> SSPNICCompn { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPMaxAgeFemale
		/// </summary>
		public virtual System.Nullable<short> SSPMaxAgeFemale { get; set; }
		
		/// <summary>
		/// Gets or Sets the SSPMaxAgeMale
		/// </summary>
		public virtual System.Nullable<short> SSPMaxAgeMale { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPMaxHigh
		/// </summary>
		public virtual System.Nullable<short> SMPMaxHigh { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPMaxLow
		/// </summary>
		public virtual System.Nullable<short> SMPMaxLow { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPMaxHigh
		/// </summary>
		public virtual System.Nullable<short> SAPMaxHigh { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPMaxLow
		/// </summary>
		public virtual System.Nullable<short> SAPMaxLow { get; set; }
		
		/// <summary>
		/// Gets or Sets the SPPMaxWeeks
		/// </summary>
		public virtual System.Nullable<short> SPPMaxWeeks { get; set; }
		
		/// <summary>
		/// Gets or Sets the ShPPMaxWeeks
		/// </summary>
		public virtual System.Nullable<short> ShPPMaxWeeks { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPLowRate
		/// </summary>
		public virtual System.Nullable<double> SMPLowRate { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPPerc
		/// </summary>
		public virtual System.Nullable<double> SMPPerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPLowRatePerc
		/// </summary>
		public virtual System.Nullable<double> SMPLowRatePerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPLowRate
		/// </summary>
		public virtual System.Nullable<double> SAPLowRate { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPPerc
		/// </summary>
		public virtual System.Nullable<double> SAPPerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPLowRatePerc
		/// </summary>
		public virtual System.Nullable<double> SAPLowRatePerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the SPPRate
		/// </summary>
		public virtual System.Nullable<double> SPPRate { get; set; }
		
		/// <summary>
		/// Gets or Sets the ShPPRate
		/// </summary>
		public virtual System.Nullable<double> ShPPRate { get; set; }
		
		/// <summary>
		/// Gets or Sets the SPPRatePerc
		/// </summary>
		public virtual System.Nullable<double> SPPRatePerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the ShPPRatePerc
		/// </summary>
		public virtual System.Nullable<double> ShPPRatePerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPRecovdLrgEmp
		/// </summary>
		public virtual System.Nullable<double> SMPRecovdLrgEmp { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPRecovdSmlEmp
		/// </summary>
		public virtual System.Nullable<double> SMPRecovdSmlEmp { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPNICStdCompnPerc
		/// </summary>
		public virtual System.Nullable<double> SMPNICStdCompnPerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the KCodeRegLim
		/// </summary>
		public virtual System.Nullable<double> KCodeRegLim { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarTaxYearDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> CarTaxYearDate { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarPerc
		/// </summary>
		public virtual System.Nullable<double> CarPerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarAgeToDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> CarAgeToDate { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarOldAge
		/// </summary>
		public virtual System.Nullable<short> CarOldAge { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarP32Mth
		/// </summary>
		public virtual System.Nullable<short> CarP32Mth { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarListPerc
		/// </summary>
		public virtual System.Nullable<double> CarListPerc { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarMaxPrice
		/// </summary>
		public virtual System.Nullable<double> CarMaxPrice { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarMaxCapital
		/// </summary>
		public virtual System.Nullable<double> CarMaxCapital { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarClassicPrice
		/// </summary>
		public virtual System.Nullable<double> CarClassicPrice { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarClassicAge
		/// </summary>
		public virtual System.Nullable<short> CarClassicAge { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPNICompnSml
		/// </summary>
		public virtual System.Nullable<double> SMPNICompnSml { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarsNoCC
		/// </summary>
		public virtual System.Nullable<double> CarsNoCC { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarMinAccessory
		/// </summary>
		public virtual System.Nullable<double> CarMinAccessory { get; set; }
		
		/// <summary>
		/// Gets or Sets the FuelRedElec
		/// </summary>
		public virtual System.Nullable<double> FuelRedElec { get; set; }
		
		/// <summary>
		/// Gets or Sets the FuelRedHybrid
		/// </summary>
		public virtual System.Nullable<double> FuelRedHybrid { get; set; }
		
		/// <summary>
		/// Gets or Sets the FuelRedE85
		/// </summary>
		public virtual System.Nullable<double> FuelRedE85 { get; set; }
		
		/// <summary>
		/// Gets or Sets the FuelRedBiFuel
		/// </summary>
		public virtual System.Nullable<double> FuelRedBiFuel { get; set; }
		
		/// <summary>
		/// Gets or Sets the FuelRedConv
		/// </summary>
		public virtual System.Nullable<double> FuelRedConv { get; set; }
		
		/// <summary>
		/// Gets or Sets the EmergencyTaxCode
		/// </summary>
		public virtual string EmergencyTaxCode { get; set; }
		
		/// <summary>
		/// Gets or Sets the ScottishBRVariance
		/// </summary>
		public virtual System.Nullable<double> ScottishBRVariance { get; set; }
		
		/// <summary>
		/// Gets or Sets the SLRThreshold
		/// </summary>
		public virtual System.Nullable<double> SLRThreshold { get; set; }
		
		/// <summary>
		/// Gets or Sets the SLRRate
		/// </summary>
		public virtual System.Nullable<double> SLRRate { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPMaxHighPrvYr
		/// </summary>
		public virtual System.Nullable<short> SMPMaxHighPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPMaxLowPrvYr
		/// </summary>
		public virtual System.Nullable<short> SMPMaxLowPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPLowRatePrvYr
		/// </summary>
		public virtual System.Nullable<double> SMPLowRatePrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SMPPercPrvYr
		/// </summary>
		public virtual System.Nullable<double> SMPPercPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the CarFuelRate
		/// </summary>
		public virtual System.Nullable<double> CarFuelRate { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPMaxHighPrvYr
		/// </summary>
		public virtual System.Nullable<short> SAPMaxHighPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPMaxLowPrvYr
		/// </summary>
		public virtual System.Nullable<short> SAPMaxLowPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPLowRatePrvYr
		/// </summary>
		public virtual System.Nullable<double> SAPLowRatePrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPPercPrvYr
		/// </summary>
		public virtual System.Nullable<double> SAPPercPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SAPLowRatePercPrvYr
		/// </summary>
		public virtual System.Nullable<double> SAPLowRatePercPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SPPMaxWeeksPrvYr
		/// </summary>
		public virtual System.Nullable<short> SPPMaxWeeksPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the ShPPMaxWeeksPrvYr
		/// </summary>
		public virtual System.Nullable<short> ShPPMaxWeeksPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SPPRatePrvYr
		/// </summary>
		public virtual System.Nullable<double> SPPRatePrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the ShPPRatePrvYr
		/// </summary>
		public virtual System.Nullable<double> ShPPRatePrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the SPPRatePercPrvYr
		/// </summary>
		public virtual System.Nullable<double> SPPRatePercPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the ShPPRatePercPrvYr
		/// </summary>
		public virtual System.Nullable<double> ShPPRatePercPrvYr { get; set; }
		
		/// <summary>
		/// Gets or Sets the ApplySSPAgeRestrictions
		/// </summary>
		public virtual System.Nullable<int> ApplySSPAgeRestrictions { get; set; }
		
		/// <summary>
		/// Gets or Sets the MaxKITDays
		/// </summary>
		public virtual System.Nullable<short> MaxKITDays { get; set; }
		
		/// <summary>
		/// Gets or Sets the LegalMinHolidayWeeks
		/// </summary>
		public virtual System.Nullable<double> LegalMinHolidayWeeks { get; set; }
		
		/// <summary>
		/// Gets or Sets the SmallEmployerFlag
		/// </summary>
		public virtual System.Nullable<int> SmallEmployerFlag { get; set; }
		
		/// <summary>
		/// Gets or Sets the AutoenrolmentMinimumAge
		/// </summary>
		public virtual System.Nullable<short> AutoenrolmentMinimumAge { get; set; }
		
		/// <summary>
		/// Gets or Sets the AutoenrolmentLowerAge
		/// </summary>
		public virtual System.Nullable<short> AutoenrolmentLowerAge { get; set; }
		
		/// <summary>
		/// Gets or Sets the AutoenrolmentUpperAge
		/// </summary>
		public virtual System.Nullable<short> AutoenrolmentUpperAge { get; set; }
		
		/// <summary>
		/// Gets or Sets the AutoenrolmentMinimumEmployerContribution
		/// </summary>
		public virtual System.Nullable<double> AutoenrolmentMinimumEmployerContribution { get; set; }
		
		/// <summary>
		/// Gets or Sets the AutoenrolmentMinimumEmployeeContribution
		/// </summary>
		public virtual System.Nullable<double> AutoenrolmentMinimumEmployeeContribution { get; set; }
		
		/// <summary>
		/// Gets or Sets the AutoenrolmentMinimumTotalContribution
		/// </summary>
		public virtual System.Nullable<double> AutoenrolmentMinimumTotalContribution { get; set; }
		
		/// <summary>
		/// Gets or Sets the GARRADEXPensionPayFactor
		/// </summary>
		public virtual System.Nullable<double> GARRADEXPensionPayFactor { get; set; }
		
		/// <summary>
		/// Gets or Sets the GARRADEXDefaultWTEHours
		/// </summary>
		public virtual System.Nullable<double> GARRADEXDefaultWTEHours { get; set; }
		#endregion
	}
}

/*
 * Carries a single set of legislation parameters as a projection of ViewLegislationEntity: a flat
 * bag of 86 settable properties with no logic of their own. The IState passed to the constructor
 * goes to BaseProjectedDomainEntity and is reused by Clone. Clone copies every public property
 * into a new instance, and GetHashCode feeds the same properties through the base Hash helper in
 * the same order. The two lists therefore have to be kept in step whenever a property is added,
 * removed or renamed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
		public class ViewLegislationProjection : BaseProjectedDomainEntity<ViewLegislationIdentifier>
		{
	        
	        /// <summary>
	        /// The state is only passed through to the base class; nothing here reads or checks it,
	        /// so a null state reaches the base constructor unchanged.
	        /// </summary>
	        public ViewLegislationProjection(IState state) : base(state) {}
			
			/// <summary>
			/// Names the entity type this projection stands for; it is a fixed typeof result and
			/// does not depend on the instance or its state.
			/// </summary>
			public override Type EntityType {
			    get { return typeof(ViewLegislationEntity); }
			}
			
	        /// <summary>
	        /// Clones the current instance with the values exposed in the public API.
	        /// Private properties remain the same since they are the responsiblity of the class implementor.
	        /// </summary>
            public override object Clone()
            {
				// Builds the copy with an object initializer: the constructor runs first with the
				// shared State, then each property is assigned in the listed order, so any value
				// the base constructor gave these properties is replaced by this instance's value.
				// Nullable and value-typed properties are copied as values, and EmergencyTaxCode
				// is copied as a reference to the same immutable string.
				return new ViewLegislationProjection(this.State) 
				{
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
					SMPLowRate = SMPLowRate,
					SMPPerc = SMPPerc,
					SMPLowRatePerc = SMPLowRatePerc,
					SAPLowRate = SAPLowRate,
					SAPPerc = SAPPerc,
					SAPLowRatePerc = SAPLowRatePerc,
					SPPRate = SPPRate,
					SPPRatePerc = SPPRatePerc,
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
					SPPRatePrvYr = SPPRatePrvYr,
					SPPRatePercPrvYr = SPPRatePercPrvYr,
					ApplySSPAgeRestrictions = ApplySSPAgeRestrictions,
					MaxKITDays = MaxKITDays,
					LegalMinHolidayWeeks = LegalMinHolidayWeeks,
					AutoenrolmentMinimumAge = AutoenrolmentMinimumAge,
					AutoenrolmentLowerAge = AutoenrolmentLowerAge,
					AutoenrolmentUpperAge = AutoenrolmentUpperAge,
					AutoenrolmentMinimumEmployerContribution = AutoenrolmentMinimumEmployerContribution,
					AutoenrolmentMinimumEmployeeContribution = AutoenrolmentMinimumEmployeeContribution,
					AutoenrolmentMinimumTotalContribution = AutoenrolmentMinimumTotalContribution,
					EmploymentAllowanceAnnualLimit = EmploymentAllowanceAnnualLimit,
					GARRADEXPensionPayFactor = GARRADEXPensionPayFactor,
					GARRADEXDefaultWTEHours = GARRADEXDefaultWTEHours,
					ValidFrom = ValidFrom,
					ShPPMaxWeeks = ShPPMaxWeeks,
					ShPPMaxWeeksPrvYr = ShPPMaxWeeksPrvYr,
					ShPPRate = ShPPRate,
					ShPPRatePerc = ShPPRatePerc,
					ShPPRatePrvYr = ShPPRatePrvYr,
					ShPPRatePercPrvYr = ShPPRatePercPrvYr,
					MaxSPLITDays = MaxSPLITDays,
					EndOfTaxYear = EndOfTaxYear,
					ApprenticeLevyDeferred = ApprenticeLevyDeferred,
					ApprenticeLevyDeferredDate = ApprenticeLevyDeferredDate,
					ApprenticeLevyRate = ApprenticeLevyRate,
					ApprenticeLevyAllowance = ApprenticeLevyAllowance,
					ApprenticeLevyThreshold = ApprenticeLevyThreshold,
				};
            }

			/// <summary>
			/// Returns a stable hash code.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					// The seed 37 is the starting value every instance shares; each Hash call then
					// updates it in place through the ref parameter, so each call sees the value
					// left by the previous one.
					int hash = 37;
					// The calls follow the property order of Clone; the order matters because each
					// call builds on the running value, so the same values fed in a different
					// order need not give the same hash.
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
					Hash(ref hash, SMPLowRate);
					Hash(ref hash, SMPPerc);
					Hash(ref hash, SMPLowRatePerc);
					Hash(ref hash, SAPLowRate);
					Hash(ref hash, SAPPerc);
					Hash(ref hash, SAPLowRatePerc);
					Hash(ref hash, SPPRate);
					Hash(ref hash, SPPRatePerc);
					Hash(ref hash, SMPRecovdLrgEmp);
					Hash(ref hash, SMPRecovdSmlEmp);
					Hash(ref hash, SMPNICStdCompnPerc);
					Hash(ref hash, KCodeRegLim);
					// Nullable DateTime values such as CarTaxYearDate are passed as they are, null
					// included; how an unset value contributes is decided by Hash.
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
					// EmergencyTaxCode is the only reference-typed property here and may be null
					// when it was never set.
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
					Hash(ref hash, SPPRatePrvYr);
					Hash(ref hash, SPPRatePercPrvYr);
					Hash(ref hash, ApplySSPAgeRestrictions);
					Hash(ref hash, MaxKITDays);
					Hash(ref hash, LegalMinHolidayWeeks);
					Hash(ref hash, AutoenrolmentMinimumAge);
					Hash(ref hash, AutoenrolmentLowerAge);
					Hash(ref hash, AutoenrolmentUpperAge);
					Hash(ref hash, AutoenrolmentMinimumEmployerContribution);
					Hash(ref hash, AutoenrolmentMinimumEmployeeContribution);
					Hash(ref hash, AutoenrolmentMinimumTotalContribution);
					Hash(ref hash, EmploymentAllowanceAnnualLimit);
					Hash(ref hash, GARRADEXPensionPayFactor);
					Hash(ref hash, GARRADEXDefaultWTEHours);
					// ValidFrom and EndOfTaxYear are non-nullable, so they always pass a DateTime,
					// DateTime.MinValue when never assigned.
					Hash(ref hash, ValidFrom);
					Hash(ref hash, ShPPMaxWeeks);
					Hash(ref hash, ShPPMaxWeeksPrvYr);
					Hash(ref hash, ShPPRate);
					Hash(ref hash, ShPPRatePerc);
					Hash(ref hash, ShPPRatePrvYr);
					Hash(ref hash, ShPPRatePercPrvYr);
					Hash(ref hash, MaxSPLITDays);
					Hash(ref hash, EndOfTaxYear);
					// ApprenticeLevyDeferred is the only bool here, so false and never-set cannot
					// be told apart.
					Hash(ref hash, ApprenticeLevyDeferred);
					Hash(ref hash, ApprenticeLevyDeferredDate);
					Hash(ref hash, ApprenticeLevyRate);
					Hash(ref hash, ApprenticeLevyAllowance);
					Hash(ref hash, ApprenticeLevyThreshold);
					// The final running value is returned as is and may be negative, as any int
					// hash can.
					return hash;
				}
			}

		
			#region Properties

			/// <summary>
			/// Counts and limits in this block are Int16, so each holds values from -32768 to
			/// 32767, or null when unset; assigning an int to one requires an explicit cast.
			/// </summary>
			public virtual System.Nullable<System.Int16> SSPWaitDays { get; set; }
			public virtual System.Nullable<System.Int16> SSPLinkDays { get; set; }
			public virtual System.Nullable<System.Int16> SSPMaxWks { get; set; }
			public virtual System.Nullable<System.Int16> SSPTranWks { get; set; }
			/// <summary>
			/// Rates and amounts such as SSPPercThresh are Nullable&lt;double&gt;; the projection
			/// stores them as given and applies no range check or rounding.
			/// </summary>
			public virtual System.Nullable<System.Double> SSPPercThresh { get; set; }
			public virtual System.Nullable<System.Double> SSPNICCompn { get; set; }
			public virtual System.Nullable<System.Int16> SSPMaxAgeFemale { get; set; }
			public virtual System.Nullable<System.Int16> SSPMaxAgeMale { get; set; }
			/// <summary>
			/// SMPMaxHigh, SMPMaxLow, SAPMaxHigh and SAPMaxLow are Int16 like the SSP counts, while
			/// the matching rates further down are doubles.
			/// </summary>
			public virtual System.Nullable<System.Int16> SMPMaxHigh { get; set; }
			public virtual System.Nullable<System.Int16> SMPMaxLow { get; set; }
			public virtual System.Nullable<System.Int16> SAPMaxHigh { get; set; }
			public virtual System.Nullable<System.Int16> SAPMaxLow { get; set; }
			public virtual System.Nullable<System.Int16> SPPMaxWeeks { get; set; }
			public virtual System.Nullable<System.Double> SMPLowRate { get; set; }
			public virtual System.Nullable<System.Double> SMPPerc { get; set; }
			public virtual System.Nullable<System.Double> SMPLowRatePerc { get; set; }
			public virtual System.Nullable<System.Double> SAPLowRate { get; set; }
			public virtual System.Nullable<System.Double> SAPPerc { get; set; }
			public virtual System.Nullable<System.Double> SAPLowRatePerc { get; set; }
			public virtual System.Nullable<System.Double> SPPRate { get; set; }
			public virtual System.Nullable<System.Double> SPPRatePerc { get; set; }
			public virtual System.Nullable<System.Double> SMPRecovdLrgEmp { get; set; }
			public virtual System.Nullable<System.Double> SMPRecovdSmlEmp { get; set; }
			public virtual System.Nullable<System.Double> SMPNICStdCompnPerc { get; set; }
			public virtual System.Nullable<System.Double> KCodeRegLim { get; set; }
			/// <summary>
			/// The dates in the Car group are nullable, unlike ValidFrom and EndOfTaxYear further
			/// down.
			/// </summary>
			public virtual System.Nullable<System.DateTime> CarTaxYearDate { get; set; }
			public virtual System.Nullable<System.Double> CarPerc { get; set; }
			public virtual System.Nullable<System.DateTime> CarAgeToDate { get; set; }
			public virtual System.Nullable<System.Int16> CarOldAge { get; set; }
			public virtual System.Nullable<System.Int16> CarP32Mth { get; set; }
			public virtual System.Nullable<System.Double> CarListPerc { get; set; }
			public virtual System.Nullable<System.Double> CarMaxPrice { get; set; }
			public virtual System.Nullable<System.Double> CarMaxCapital { get; set; }
			public virtual System.Nullable<System.Double> CarClassicPrice { get; set; }
			public virtual System.Nullable<System.Int16> CarClassicAge { get; set; }
			public virtual System.Nullable<System.Double> SMPNICompnSml { get; set; }
			public virtual System.Nullable<System.Double> CarsNoCC { get; set; }
			public virtual System.Nullable<System.Double> CarMinAccessory { get; set; }
			public virtual System.Nullable<System.Double> FuelRedElec { get; set; }
			public virtual System.Nullable<System.Double> FuelRedHybrid { get; set; }
			public virtual System.Nullable<System.Double> FuelRedE85 { get; set; }
			public virtual System.Nullable<System.Double> FuelRedBiFuel { get; set; }
			public virtual System.Nullable<System.Double> FuelRedConv { get; set; }
			/// <summary>
			/// EmergencyTaxCode is kept as free text; no format is checked when it is set.
			/// </summary>
			public virtual System.String EmergencyTaxCode { get; set; }
			public virtual System.Nullable<System.Double> ScottishBRVariance { get; set; }
			public virtual System.Nullable<System.Double> SLRThreshold { get; set; }
			public virtual System.Nullable<System.Double> SLRRate { get; set; }
			/// <summary>
			/// Each property with the PrvYr suffix is stored separately from its counterpart
			/// without the suffix; setting one never updates the other.
			/// </summary>
			public virtual System.Nullable<System.Int16> SMPMaxHighPrvYr { get; set; }
			public virtual System.Nullable<System.Int16> SMPMaxLowPrvYr { get; set; }
			public virtual System.Nullable<System.Double> SMPLowRatePrvYr { get; set; }
			public virtual System.Nullable<System.Double> SMPPercPrvYr { get; set; }
			public virtual System.Nullable<System.Double> CarFuelRate { get; set; }
			public virtual System.Nullable<System.Int16> SAPMaxHighPrvYr { get; set; }
			public virtual System.Nullable<System.Int16> SAPMaxLowPrvYr { get; set; }
			public virtual System.Nullable<System.Double> SAPLowRatePrvYr { get; set; }
			public virtual System.Nullable<System.Double> SAPPercPrvYr { get; set; }
			public virtual System.Nullable<System.Double> SAPLowRatePercPrvYr { get; set; }
			public virtual System.Nullable<System.Int16> SPPMaxWeeksPrvYr { get; set; }
			public virtual System.Nullable<System.Double> SPPRatePrvYr { get; set; }
			public virtual System.Nullable<System.Double> SPPRatePercPrvYr { get; set; }
			/// <summary>
			/// ApplySSPAgeRestrictions is a nullable int rather than a bool, so any integer value
			/// can be stored; how it is read is left to callers.
			/// </summary>
			public virtual System.Nullable<System.Int32> ApplySSPAgeRestrictions { get; set; }
			public virtual System.Nullable<System.Int16> MaxKITDays { get; set; }
			/// <summary>
			/// LegalMinHolidayWeeks is a double, unlike Int16 week values such as SPPMaxWeeks, so
			/// it can hold fractional values.
			/// </summary>
			public virtual System.Nullable<System.Double> LegalMinHolidayWeeks { get; set; }
			public virtual System.Nullable<System.Int16> AutoenrolmentMinimumAge { get; set; }
			public virtual System.Nullable<System.Int16> AutoenrolmentLowerAge { get; set; }
			public virtual System.Nullable<System.Int16> AutoenrolmentUpperAge { get; set; }
			public virtual System.Nullable<System.Double> AutoenrolmentMinimumEmployerContribution { get; set; }
			public virtual System.Nullable<System.Double> AutoenrolmentMinimumEmployeeContribution { get; set; }
			public virtual System.Nullable<System.Double> AutoenrolmentMinimumTotalContribution { get; set; }
			public virtual System.Nullable<System.Double> EmploymentAllowanceAnnualLimit { get; set; }
			public virtual System.Nullable<System.Double> GARRADEXPensionPayFactor { get; set; }
			public virtual System.Nullable<System.Double> GARRADEXDefaultWTEHours { get; set; }
			/// <summary>
			/// ValidFrom is a non-nullable DateTime here and reads DateTime.MinValue until
			/// assigned.
			/// </summary>
			public virtual System.DateTime ValidFrom { get; set; }
			/// <summary>
			/// The ShPP values follow the same split: Int16 for the two MaxWeeks values and
			/// nullable doubles for the rates, with each PrvYr value held apart.
			/// </summary>
			public virtual System.Nullable<System.Int16> ShPPMaxWeeks { get; set; }
			public virtual System.Nullable<System.Int16> ShPPMaxWeeksPrvYr { get; set; }
			public virtual System.Nullable<System.Double> ShPPRate { get; set; }
			public virtual System.Nullable<System.Double> ShPPRatePerc { get; set; }
			public virtual System.Nullable<System.Double> ShPPRatePrvYr { get; set; }
			public virtual System.Nullable<System.Double> ShPPRatePercPrvYr { get; set; }
			public virtual System.Nullable<System.Int16> MaxSPLITDays { get; set; }
			/// <summary>
			/// EndOfTaxYear is also non-nullable and reads DateTime.MinValue until set.
			/// </summary>
			public virtual System.DateTime EndOfTaxYear { get; set; }
			/// <summary>
			/// ApprenticeLevyDeferred defaults to false; ApprenticeLevyDeferredDate next to it is
			/// nullable and is set independently of the flag.
			/// </summary>
			public virtual System.Boolean ApprenticeLevyDeferred { get; set; }
			public virtual System.Nullable<System.DateTime> ApprenticeLevyDeferredDate { get; set; }
			/// <summary>
			/// The last three apprentice levy values are nullable doubles with no checks on their
			/// range.
			/// </summary>
			public virtual System.Nullable<System.Double> ApprenticeLevyRate { get; set; }
			public virtual System.Nullable<System.Double> ApprenticeLevyAllowance { get; set; }
			public virtual System.Nullable<System.Double> ApprenticeLevyThreshold { get; set; }
			#endregion

		}
	
}

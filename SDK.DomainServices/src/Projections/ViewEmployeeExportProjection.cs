/*
 * Carries sixty-seven settable values projected from ViewEmployeeExportEntity and identified
 * through the base class by ViewEmployeeExportIdentifier. The constructor only forwards its IState
 * to the base class. Clone creates a new instance over the same State and assigns every property
 * by hand. GetHashCode walks the same properties in the same order, feeding each one into
 * Entity.Hash on a running int seeded with 37. Both lists are maintained manually, so a property
 * added here must be appended to each list before it is copied or affects the hash. Every property
 * can be null except the four plain Boolean ones.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Properties fall into runs that share a prefix (SMP, SAP, SPP, ShPP, SPPA) and similar types,
	/// followed by a few unprefixed values at the end.
	/// </summary>
	public class ViewEmployeeExportProjection : BaseProjectedDomainEntity<ViewEmployeeExportIdentifier>
	{
		/// <summary>
		/// Nothing is initialised here, so a new instance starts with every nullable property null,
		/// every string null and the four Boolean properties false.
		/// </summary>
		public ViewEmployeeExportProjection(IState state) : base(state)
		{
		}
		/// <summary>
		/// The entity type reported here is ViewEmployeeExportEntity, a separate type from this
		/// projection class.
		/// </summary>
		public override Type EntityType { get { return typeof(ViewEmployeeExportEntity); } }

		/// <summary>
		/// Returns object, so callers must cast the result back to ViewEmployeeExportProjection;
		/// the instance built is always of this exact class, whatever the runtime type of the
		/// source.
		/// </summary>
		public override object Clone()
		{
			// Each assignment copies a value. If SMPWeeksWorked is 12 on the source and the clone
			// later sets it to 13, the source still reads 12, because Nullable<Int16> is a value
			// type. The three partner strings are shared references, which cannot be changed in
			// place.
			return new ViewEmployeeExportProjection(State)
			{
				
				SchemeReference1 = SchemeReference1,
				SchemeReference2 = SchemeReference2,
				SchemeReference3 = SchemeReference3,
				SchemeReference4 = SchemeReference4,
				SchemeReference5 = SchemeReference5,
				SMPManualPaymentFlag = SMPManualPaymentFlag,
				SMPEWCDate = SMPEWCDate,
				SMPBabyDueDate = SMPBabyDueDate,
				SMPEndedWorkDate = SMPEndedWorkDate,
				SMPReturnedWorkDate = SMPReturnedWorkDate,
				SMPWeeksWorked = SMPWeeksWorked,
				SMPWeeksTradeDispute = SMPWeeksTradeDispute,
				SMPAverageWeeklyPay = SMPAverageWeeklyPay,
				SMPEvidenceReceivedFlag = SMPEvidenceReceivedFlag,
				SMPStartedBySicknessFlag = SMPStartedBySicknessFlag,
				SAPManualPaymentFlag = SAPManualPaymentFlag,
				SAPMatchingDate = SAPMatchingDate,
				SAPExpectedDate = SAPExpectedDate,
				SAPActualDate = SAPActualDate,
				SAPEndedWorkDate = SAPEndedWorkDate,
				SAPReturnedWorkDate = SAPReturnedWorkDate,
				SAPWeeksWorked = SAPWeeksWorked,
				SAPWeeksTradeDispute = SAPWeeksTradeDispute,
				SAPAverageWeeklyPay = SAPAverageWeeklyPay,
				SAPEvidenceReceivedFlag = SAPEvidenceReceivedFlag,
				SPPManualPaymentFlag = SPPManualPaymentFlag,
				SPPBabyDueDate = SPPBabyDueDate,
				SPPDateOfBirth = SPPDateOfBirth,
				SPPEndedWorkDate = SPPEndedWorkDate,
				SPPReturnedWorkDate = SPPReturnedWorkDate,
				SPPWeeksWorked = SPPWeeksWorked,
				SPPWeeksTradeDispute = SPPWeeksTradeDispute,
				SPPAverageWeeklyPay = SPPAverageWeeklyPay,
				SPPEvidenceReceivedFlag = SPPEvidenceReceivedFlag,
				ShPPManualPaymentFlag = ShPPManualPaymentFlag,
				ShPPBabyDueDate = ShPPBabyDueDate,
				ShPPDateOfBirth = ShPPDateOfBirth,
				ShPPEndedWorkDate = ShPPEndedWorkDate,
				ShPPReturnedWorkDate = ShPPReturnedWorkDate,
				ShPPWeeksWorked = ShPPWeeksWorked,
				ShPPWeeksTradeDispute = ShPPWeeksTradeDispute,
				ShPPAverageWeeklyPay = ShPPAverageWeeklyPay,
				ShPPEvidenceReceivedFlag = ShPPEvidenceReceivedFlag,
				ShPPPartnerForenames = ShPPPartnerForenames,
				ShPPPartnerSurname = ShPPPartnerSurname,
				ShPPPartnerNINO = ShPPPartnerNINO,
				ShPPDeclaration = ShPPDeclaration,
				ShPPSPLiTDays = ShPPSPLiTDays,
				ShPPSPLiTDaysThisPeriod = ShPPSPLiTDaysThisPeriod,
				ShPPWeeksAvailable = ShPPWeeksAvailable,
				ShPPWeeksToTake = ShPPWeeksToTake,
				ShPPWeeksTakenTD = ShPPWeeksTakenTD,
				SPPAManualPaymentFlag = SPPAManualPaymentFlag,
				SPPAMatchingDate = SPPAMatchingDate,
				SPPABabyDueDate = SPPABabyDueDate,
				SPPABabyDeliveredDate = SPPABabyDeliveredDate,
				SPPAEndedWorkDate = SPPAEndedWorkDate,
				SPPAReturnedToWorkDate = SPPAReturnedToWorkDate,
				SPPAWeeksWorked = SPPAWeeksWorked,
				SPPAWeeksTradeDispute = SPPAWeeksTradeDispute,
				SPPAAverageWeeklyPay = SPPAAverageWeeklyPay,
				SPPAEvidenceReceivedFlag = SPPAEvidenceReceivedFlag,
				AccomodationStatus = AccomodationStatus,
				EEACitizen = EEACitizen,
				Epm6Scheme = Epm6Scheme,
				RecentlyBereaved = RecentlyBereaved,
				AnnualPension = AnnualPension
			};
		}

		/// <summary>
		/// Every property is read through its virtual getter, so a subclass that overrides a getter
		/// changes the hash this method produces.
		/// </summary>
		public override int GetHashCode()
		{
			// Each call below receives the current running value by ref, so the final number
			// depends on all 67 values and on the sequence of calls.
			var hash = 37;
			// The five SchemeReference slots are nullable Int16 and are hashed in index order 1 to
			// 5; swapping two slot values gives Entity.Hash a different sequence of inputs.
			Entity.Hash(ref hash, SchemeReference1);
			Entity.Hash(ref hash, SchemeReference2);
			Entity.Hash(ref hash, SchemeReference3);
			Entity.Hash(ref hash, SchemeReference4);
			Entity.Hash(ref hash, SchemeReference5);
			// The SMP run mixes types: Int32 flags, nullable dates, Int16 week counts and a Double
			// weekly pay, ten values in all.
			Entity.Hash(ref hash, SMPManualPaymentFlag);
			// Dates are nullable DateTime, so an unset date is null rather than DateTime.MinValue.
			Entity.Hash(ref hash, SMPEWCDate);
			Entity.Hash(ref hash, SMPBabyDueDate);
			Entity.Hash(ref hash, SMPEndedWorkDate);
			Entity.Hash(ref hash, SMPReturnedWorkDate);
			// Week counts are Int16, so a stored count must fit in -32768 to 32767.
			Entity.Hash(ref hash, SMPWeeksWorked);
			Entity.Hash(ref hash, SMPWeeksTradeDispute);
			Entity.Hash(ref hash, SMPAverageWeeklyPay);
			Entity.Hash(ref hash, SMPEvidenceReceivedFlag);
			// Flag properties here are nullable Int32, so they can hold null, 0 or any other
			// integer; nothing in this class limits them to 0 and 1.
			Entity.Hash(ref hash, SMPStartedBySicknessFlag);
			// The SAP run repeats the same shape, with matching, expected and actual dates in
			// place of the SMP EWC and due dates, and it has no sickness flag.
			Entity.Hash(ref hash, SAPManualPaymentFlag);
			Entity.Hash(ref hash, SAPMatchingDate);
			Entity.Hash(ref hash, SAPExpectedDate);
			Entity.Hash(ref hash, SAPActualDate);
			Entity.Hash(ref hash, SAPEndedWorkDate);
			Entity.Hash(ref hash, SAPReturnedWorkDate);
			Entity.Hash(ref hash, SAPWeeksWorked);
			Entity.Hash(ref hash, SAPWeeksTradeDispute);
			Entity.Hash(ref hash, SAPAverageWeeklyPay);
			Entity.Hash(ref hash, SAPEvidenceReceivedFlag);
			// The SPP run has nine values: the same pattern with a due date and a date of birth.
			Entity.Hash(ref hash, SPPManualPaymentFlag);
			Entity.Hash(ref hash, SPPBabyDueDate);
			Entity.Hash(ref hash, SPPDateOfBirth);
			Entity.Hash(ref hash, SPPEndedWorkDate);
			Entity.Hash(ref hash, SPPReturnedWorkDate);
			Entity.Hash(ref hash, SPPWeeksWorked);
			Entity.Hash(ref hash, SPPWeeksTradeDispute);
			Entity.Hash(ref hash, SPPAverageWeeklyPay);
			Entity.Hash(ref hash, SPPEvidenceReceivedFlag);
			// The ShPP run is the longest at eighteen values, adding partner details and day and
			// week counters to the common pattern.
			Entity.Hash(ref hash, ShPPManualPaymentFlag);
			Entity.Hash(ref hash, ShPPBabyDueDate);
			Entity.Hash(ref hash, ShPPDateOfBirth);
			Entity.Hash(ref hash, ShPPEndedWorkDate);
			Entity.Hash(ref hash, ShPPReturnedWorkDate);
			Entity.Hash(ref hash, ShPPWeeksWorked);
			Entity.Hash(ref hash, ShPPWeeksTradeDispute);
			Entity.Hash(ref hash, ShPPAverageWeeklyPay);
			Entity.Hash(ref hash, ShPPEvidenceReceivedFlag);
			// The three partner strings are the only reference-typed properties in the class; each
			// is passed to Entity.Hash as it stands, null or not.
			Entity.Hash(ref hash, ShPPPartnerForenames);
			Entity.Hash(ref hash, ShPPPartnerSurname);
			Entity.Hash(ref hash, ShPPPartnerNINO);
			// ShPPDeclaration is a plain Boolean, so it contributes false rather than null when it
			// has never been set.
			Entity.Hash(ref hash, ShPPDeclaration);
			// The five ShPP counters that follow are nullable Int16 values, hashed in the order
			// they are declared.
			Entity.Hash(ref hash, ShPPSPLiTDays);
			Entity.Hash(ref hash, ShPPSPLiTDaysThisPeriod);
			Entity.Hash(ref hash, ShPPWeeksAvailable);
			Entity.Hash(ref hash, ShPPWeeksToTake);
			Entity.Hash(ref hash, ShPPWeeksTakenTD);
			// The SPPA run closes the prefixed groups with ten values in the SAP-style shape:
			// matching, due and delivered dates, plus work dates, week counts, pay and an evidence
			// flag.
			Entity.Hash(ref hash, SPPAManualPaymentFlag);
			Entity.Hash(ref hash, SPPAMatchingDate);
			Entity.Hash(ref hash, SPPABabyDueDate);
			Entity.Hash(ref hash, SPPABabyDeliveredDate);
			Entity.Hash(ref hash, SPPAEndedWorkDate);
			Entity.Hash(ref hash, SPPAReturnedToWorkDate);
			Entity.Hash(ref hash, SPPAWeeksWorked);
			Entity.Hash(ref hash, SPPAWeeksTradeDispute);
			// Average weekly pay values are nullable Double; a value such as 250.5 is hashed as
			// given, with no rounding in this class.
			Entity.Hash(ref hash, SPPAAverageWeeklyPay);
			Entity.Hash(ref hash, SPPAEvidenceReceivedFlag);
			// The last five values carry no prefix: a nullable Int16 status, three plain Boolean
			// properties and a nullable Double.
			Entity.Hash(ref hash, AccomodationStatus);
			// EEACitizen, Epm6Scheme and RecentlyBereaved are non-nullable, so a default instance
			// feeds false into the hash for each of them.
			Entity.Hash(ref hash, EEACitizen);
			Entity.Hash(ref hash, Epm6Scheme);
			Entity.Hash(ref hash, RecentlyBereaved);
			// AnnualPension is the last input, matching the last assignment in Clone, so the two
			// lists stay aligned from start to end.
			Entity.Hash(ref hash, AnnualPension);
			// Clone copies the same 67 values, so a clone hashes like its source whenever
			// Entity.Hash depends only on the values it is given.
			return hash;
		}
		/// <summary>
		/// SchemeReference1 property
		///</summary>
		public virtual Nullable<Int16> SchemeReference1 { get; set; }
		/// <summary>
		/// SchemeReference2 property
		///</summary>
		public virtual Nullable<Int16> SchemeReference2 { get; set; }
		/// <summary>
		/// SchemeReference3 property
		///</summary>
		public virtual Nullable<Int16> SchemeReference3 { get; set; }
		/// <summary>
		/// SchemeReference4 property
		///</summary>
		public virtual Nullable<Int16> SchemeReference4 { get; set; }
		/// <summary>
		/// SchemeReference5 property
		///</summary>
		public virtual Nullable<Int16> SchemeReference5 { get; set; }
		/// <summary>
		/// SMPManualPaymentFlag property
		///</summary>
		public virtual Nullable<Int32> SMPManualPaymentFlag { get; set; }
		/// <summary>
		/// SMPEWCDate property
		///</summary>
		public virtual Nullable<DateTime> SMPEWCDate { get; set; }
		/// <summary>
		/// SMPBabyDueDate property
		///</summary>
		public virtual Nullable<DateTime> SMPBabyDueDate { get; set; }
		/// <summary>
		/// SMPEndedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SMPEndedWorkDate { get; set; }
		/// <summary>
		/// SMPReturnedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SMPReturnedWorkDate { get; set; }
		/// <summary>
		/// SMPWeeksWorked property
		///</summary>
		public virtual Nullable<Int16> SMPWeeksWorked { get; set; }
		/// <summary>
		/// SMPWeeksTradeDispute property
		///</summary>
		public virtual Nullable<Int16> SMPWeeksTradeDispute { get; set; }
		/// <summary>
		/// SMPAverageWeeklyPay property
		///</summary>
		public virtual Nullable<Double> SMPAverageWeeklyPay { get; set; }
		/// <summary>
		/// SMPEvidenceReceivedFlag property
		///</summary>
		public virtual Nullable<Int32> SMPEvidenceReceivedFlag { get; set; }
		/// <summary>
		/// SMPStartedBySicknessFlag property
		///</summary>
		public virtual Nullable<Int32> SMPStartedBySicknessFlag { get; set; }
		/// <summary>
		/// SAPManualPaymentFlag property
		///</summary>
		public virtual Nullable<Int32> SAPManualPaymentFlag { get; set; }
		/// <summary>
		/// SAPMatchingDate property
		///</summary>
		public virtual Nullable<DateTime> SAPMatchingDate { get; set; }
		/// <summary>
		/// SAPExpectedDate property
		///</summary>
		public virtual Nullable<DateTime> SAPExpectedDate { get; set; }
		/// <summary>
		/// SAPActualDate property
		///</summary>
		public virtual Nullable<DateTime> SAPActualDate { get; set; }
		/// <summary>
		/// SAPEndedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SAPEndedWorkDate { get; set; }
		/// <summary>
		/// SAPReturnedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SAPReturnedWorkDate { get; set; }
		/// <summary>
		/// SAPWeeksWorked property
		///</summary>
		public virtual Nullable<Int16> SAPWeeksWorked { get; set; }
		/// <summary>
		/// SAPWeeksTradeDispute property
		///</summary>
		public virtual Nullable<Int16> SAPWeeksTradeDispute { get; set; }
		/// <summary>
		/// SAPAverageWeeklyPay property
		///</summary>
		public virtual Nullable<Double> SAPAverageWeeklyPay { get; set; }
		/// <summary>
		/// SAPEvidenceReceivedFlag property
		///</summary>
		public virtual Nullable<Int32> SAPEvidenceReceivedFlag { get; set; }
		/// <summary>
		/// SPPManualPaymentFlag property
		///</summary>
		public virtual Nullable<Int32> SPPManualPaymentFlag { get; set; }
		/// <summary>
		/// SPPBabyDueDate property
		///</summary>
		public virtual Nullable<DateTime> SPPBabyDueDate { get; set; }
		/// <summary>
		/// SPPDateOfBirth property
		///</summary>
		public virtual Nullable<DateTime> SPPDateOfBirth { get; set; }
		/// <summary>
		/// SPPEndedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SPPEndedWorkDate { get; set; }
		/// <summary>
		/// SPPReturnedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SPPReturnedWorkDate { get; set; }
		/// <summary>
		/// SPPWeeksWorked property
		///</summary>
		public virtual Nullable<Int16> SPPWeeksWorked { get; set; }
		/// <summary>
		/// SPPWeeksTradeDispute property
		///</summary>
		public virtual Nullable<Int16> SPPWeeksTradeDispute { get; set; }
		/// <summary>
		/// SPPAverageWeeklyPay property
		///</summary>
		public virtual Nullable<Double> SPPAverageWeeklyPay { get; set; }
		/// <summary>
		/// SPPEvidenceReceivedFlag property
		///</summary>
		public virtual Nullable<Int32> SPPEvidenceReceivedFlag { get; set; }
		/// <summary>
		/// ShPPManualPaymentFlag property
		///</summary>
		public virtual Nullable<Int32> ShPPManualPaymentFlag { get; set; }
		/// <summary>
		/// ShPPBabyDueDate property
		///</summary>
		public virtual Nullable<DateTime> ShPPBabyDueDate { get; set; }
		/// <summary>
		/// ShPPDateOfBirth property
		///</summary>
		public virtual Nullable<DateTime> ShPPDateOfBirth { get; set; }
		/// <summary>
		/// ShPPEndedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> ShPPEndedWorkDate { get; set; }
		/// <summary>
		/// ShPPReturnedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> ShPPReturnedWorkDate { get; set; }
		/// <summary>
		/// ShPPWeeksWorked property
		///</summary>
		public virtual Nullable<Int16> ShPPWeeksWorked { get; set; }
		/// <summary>
		/// ShPPWeeksTradeDispute property
		///</summary>
		public virtual Nullable<Int16> ShPPWeeksTradeDispute { get; set; }
		/// <summary>
		/// ShPPAverageWeeklyPay property
		///</summary>
		public virtual Nullable<Double> ShPPAverageWeeklyPay { get; set; }
		/// <summary>
		/// ShPPEvidenceReceivedFlag property
		///</summary>
		public virtual Nullable<Int32> ShPPEvidenceReceivedFlag { get; set; }
		/// <summary>
		/// ShPPPartnerForenames property
		///</summary>
		public virtual string ShPPPartnerForenames { get; set; }
		/// <summary>
		/// ShPPPartnerSurname property
		///</summary>
		public virtual string ShPPPartnerSurname { get; set; }
		/// <summary>
		/// ShPPPartnerNINO property
		///</summary>
		public virtual string ShPPPartnerNINO { get; set; }
		/// <summary>
		/// ShPPDeclaration property
		///</summary>
		public virtual Boolean ShPPDeclaration { get; set; }
		/// <summary>
		/// ShPPSPLiTDays property
		///</summary>
		public virtual Nullable<Int16> ShPPSPLiTDays { get; set; }
		/// <summary>
		/// ShPPSPLiTDaysThisPeriod property
		///</summary>
		public virtual Nullable<Int16> ShPPSPLiTDaysThisPeriod { get; set; }
		/// <summary>
		/// ShPPWeeksAvailable property
		///</summary>
		public virtual Nullable<Int16> ShPPWeeksAvailable { get; set; }
		/// <summary>
		/// ShPPWeeksToTake property
		///</summary>
		public virtual Nullable<Int16> ShPPWeeksToTake { get; set; }
		/// <summary>
		/// ShPPWeeksTakenTD property
		///</summary>
		public virtual Nullable<Int16> ShPPWeeksTakenTD { get; set; }
		/// <summary>
		/// SPPAManualPaymentFlag property
		///</summary>
		public virtual Nullable<Int32> SPPAManualPaymentFlag { get; set; }
		/// <summary>
		/// SPPAMatchingDate property
		///</summary>
		public virtual Nullable<DateTime> SPPAMatchingDate { get; set; }
		/// <summary>
		/// SPPABabyDueDate property
		///</summary>
		public virtual Nullable<DateTime> SPPABabyDueDate { get; set; }
		/// <summary>
		/// SPPABabyDeliveredDate property
		///</summary>
		public virtual Nullable<DateTime> SPPABabyDeliveredDate { get; set; }
		/// <summary>
		/// SPPAEndedWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SPPAEndedWorkDate { get; set; }
		/// <summary>
		/// SPPAReturnedToWorkDate property
		///</summary>
		public virtual Nullable<DateTime> SPPAReturnedToWorkDate { get; set; }
		/// <summary>
		/// SPPAWeeksWorked property
		///</summary>
		public virtual Nullable<Int16> SPPAWeeksWorked { get; set; }
		/// <summary>
		/// SPPAWeeksTradeDispute property
		///</summary>
		public virtual Nullable<Int16> SPPAWeeksTradeDispute { get; set; }
		/// <summary>
		/// SPPAAverageWeeklyPay property
		///</summary>
		public virtual Nullable<Double> SPPAAverageWeeklyPay { get; set; }
		/// <summary>
		/// SPPAEvidenceReceivedFlag property
		///</summary>
		public virtual Nullable<Int32> SPPAEvidenceReceivedFlag { get; set; }
		/// <summary>
		/// AccomodationStatus property
		///</summary>
		public virtual Nullable<Int16> AccomodationStatus { get; set; }
		/// <summary>
		/// EEACitizen property
		///</summary>
		public virtual Boolean EEACitizen { get; set; }
		/// <summary>
		/// Epm6Scheme property
		///</summary>
		public virtual Boolean Epm6Scheme { get; set; }
		/// <summary>
		/// RecentlyBereaved property
		///</summary>
		public virtual Boolean RecentlyBereaved { get; set; }
		/// <summary>
		/// AnnualPension property
		///</summary>
		public virtual Nullable<Double> AnnualPension { get; set; }
	
	}
}

/*
 * Declares the employee contract for auto-enrolment assessment. It holds identity, personal and
 * pay details as settable properties, plus queries that derive dates, statuses and eligibility
 * from them, mostly keyed on a Company or a nullable process date. Where a date may not exist, the
 * result is a nullable DateTime. Several queries return a bool and pass dates back through out or
 * ref parameters. Mutating members such as PostponeEmployee, AddEnrolmentJobholderLetter,
 * SetAutoEnrolmentStatus and RemoveInformationGiven return void, so a caller sees their effect
 * only by reading the employee again.
 */
using System;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	/// <summary>
	/// Extending ICloneable means every implementation also supplies Clone, which returns object
	/// and needs a cast back to IEmployee.
	/// </summary>
	public interface IEmployee : IEntity, ICloneable
	{
		/// <summary>
		/// UID is the general IIdentifier and is settable, while TypedUID below is read-only and
		/// strongly typed.
		/// </summary>
		IIdentifier UID { get; set; }

		/// <summary>
		/// Declared with new, so it hides any same-named TypedUID from a base interface; code
		/// holding the base interface type resolves to that member instead of this one.
		/// </summary>
		new EmployeeIdentifier TypedUID { get; }

		IEmployeeNavigation Navigation { get; set; }

		string Surname { get; set; }

		string Forename { get; set; }

		string Title { get; set; }

		string Initials { get; set; }

		Gender Gender { get; set; }

		NICategory NICategory { get; set; }

		string TaxCode { get; set; }

		string NINumber { get; set; }

		string WorksNumber { get; set; }

		string PayrollId { get; set; }

		EmployeePaymentPeriod PaymentPeriod { get; set; }

		DateTime? DateOfBirth { get; set; }

		IIdentifier Department { get; set; }

		IIdentifier CostCentre { get; set; }

		bool NonUKWorker { get; set; }

		ExclusionReason EnrolmentExclusionReason { get; set; }

		DateTime? LastCalculatedDate { get; set; }

		DateTime? LastProcessedDate { get; set; }

		DateTime? WorkStartDate { get; set; }

		DateTime? WorkEndDate { get; set; }

		PayStatus PayStatus { get; set; }

		string PersonalEmail { get; set; }

		string AddressLine1 { get; set; }

		string AddressLine2 { get; set; }

		string AddressLine3 { get; set; }

		string AddressLine4 { get; set; }

		string AddressLine5 { get; set; }

		string PostCode { get; set; }

		string Country { get; set; }

		bool EmailSetup { get; set; }

		string WorkEmail { get; set; }

		double BasicSalary { get; set; }

		bool ForceExtendedOptOutPeriod { get; set; }

		/// <summary>
		/// These age dates return a non-nullable DateTime even though DateOfBirth is nullable, so
		/// each implementation decides what a missing birth date yields.
		/// </summary>
		DateTime TwentySecondBirthday();

		DateTime SixteenthBirthday();

		DateTime SeventyFifthBirthday();

		DateTime StatePensionDate();

		/// <summary>
		/// Returns the QualifyingEarningsPeriod enum that IAETaxPeriodCalculator takes as its
		/// frequency, not the EmployeePaymentPeriod held in PaymentPeriod.
		/// </summary>
		QualifyingEarningsPeriod PayFrequency();

		DateTime? EndDateOfEmployment { get; }

		bool EligibleJobholderToBeSubjectToPostponementPeriodFlag(DateTime? processDate);

		DateTime? EndDateForEJPostponement(DateTime? processDate);

		bool WorkerSubjectToPostponementPeriodFlag(DateTime? processDate);

		DateTime? EndDateForWorkerPostponement(DateTime? processDate);

		WorkerStatus? WorkerStatusAtDatePensionNoticeReceived(DateTime? processDate);

		DateTime? DateValidOptOutNoticeGivenToEmployer();

		DateTime? JobholderInformationToPensionSchemeGiven { get; }

		DateTime? FirstEnrolmentDate { get; }

		DateTime? AutomaticEnrolmentDate(Company company);

		/// <summary>
		/// This overload works from a process date and tax year start, while the next one takes
		/// explicit pay reference period bounds; both default fromHillValley to false.
		/// </summary>
		bool CanBePostponed(AEPostponementType postponementType, DateTime? postponeStartDate, DateTime? stagingDate, DateTime? processDate, DateTime startOfCurrentTaxYear, bool fromHillValley = false);

		bool CanBePostponed(AEPostponementType postponementType, DateTime? postponeStartDate, DateTime startOfPRP, DateTime endOfPRP, DateTime? stagingDate, bool fromHillValley = false);

		DateTime? DateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod(Company company);

		DateTime? DateOnWhichWorkerFirstBecomesEligibleJobholder(Company company, DateTime? processDate, DateTime employersDutyStartDate);

		bool? EJStatusAtDeferralDate(Company company, DateTime? processDate);

		double EarningsAboveTheAutomaticEnrolmentTriggerInPRP(Company company, DateTime? processDate);

		DateTime? DateLeftPreviousQualifyingScheme();

		/// <summary>
		/// cacheInMemory defaults to false; the IEmployeeAssessment version of this method has no
		/// such parameter.
		/// </summary>
		EmployeeAEPay GetOrCreatePayValue(bool cacheInMemory = false);

		/// <summary>
		/// Takes the concrete AETaxPeriodCalculator rather than IAETaxPeriodCalculator, and both
		/// bounds are out parameters, so callers need not initialise them.
		/// </summary>
		void GetStartAndEndTaxPeriodDates(AETaxPeriodCalculator taxPeriod, DateTime? processDate, out DateTime startOfPRP, out DateTime endOfPRP);

		DateTime? DateValidPensionNoticeReceived();

		bool CanOptOut(DateTime? processDate, DateTime? tprStagingDate, DateTime? onDate = null);

		bool CanLeave(DateTime? processDate, DateTime? tprStagingDate, DateTime startOfCurrentTaxYear);

		/// <summary>
		/// All four dates are out parameters, so an implementation must assign every one before
		/// returning, even when it returns false.
		/// </summary>
		bool GetOptOutValidationDates(out DateTime? periodStart, out DateTime? earliestStartDateAllowed, out DateTime? periodEnd, out DateTime? extendedPeriodEnd);

		DateTime? OptOutPeriodStart();

		DateTime? OptOutPeriodEnd();

		bool InvalidOptOutNoticeGivenToEmployer();

		bool GetOptInPeriod(Company company, out DateTime? periodStart, out DateTime? periodEnd);

		DateTime? AutomaticEnrolmentJobHolderLetterGiven();

		DateTime? AutomaticEnrolmentGeneralNoticeGiven();

		DateTime? AutomaticEnrolmentEligiblePostponementLetterGiven();

		DateTime? AutomaticEnrolmentCompanyPostponementLetterGiven();

		System.Collections.Generic.ICollection<Projections.PensionScheme> GetPensionSchemes(Company company);

		bool CanOptIn(DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, DateTime? currentProcessDate, DateTime? tprStagingDate);

		/// <summary>
		/// Returns a non-nullable DateTime even though processDate is nullable.
		/// </summary>
		DateTime OptInJoinDate(DateTime? processDate, JobHolderStatus jobHolderStatus, DateTime optInNoticeDate);

		double QualifyingEarningsPayableInPayReferencePeriod(Company company);

		/// <summary>
		/// A second form of WorkerStatusAtDatePensionNoticeReceived, keyed on a Company instead of
		/// a process date.
		/// </summary>
		WorkerStatus? WorkerStatusAtDatePensionNoticeReceived2(Company company);

		DateTime? DateInWhichOptinEnrolmentDateCanFirstApply(Company company);

		bool HasBeenPreviouslyOptedOut();

		bool HasOptedInInPrevious12Months();

		double AgeAboveTheAutomaticEnrolmentTrigger(Company company);

		DateTime? DateWorkerFirstBecomesNonEligibleJobholder(Company company);

		DateTime? DateWorkerFirstBecomesEntitledWorker(Company company);

		DateTime? OptinEnrolmentDate(Company company);

		DateTime? CommencementOfContributionsDate(Company company);

		DateTime? OptoutRefundDue(DateTime? processDate);

		DateTime? AutomaticEnrolmentDeadline(Company company);

		//what is the date that the employee is first eligible to give a valid postponement notice
		DateTime? PostponementPeriodNoticeDue(Company company);

		EmployeeValidationDescription GetValidationDescription(Company company);

		DateTime? GetStartOfNextReferencePeriod(DateTime? enrolmentDate, Company company);

		EmployeeDisableReason EmployeeDisabled(Company company);

		bool PostponementEndAlignsWithPayReferencePeriod(DateTime postponementEndDate, Company company);

		/// <summary>
		/// updatePayStatus defaults to true and fromHillValley to false.
		/// </summary>
		void PostponeEmployee(Company company, IAutoEnrolmentSettings settings, AEPostponementType postponementType, DateTime postponeTo, bool updatePayStatus = true, bool fromHillValley = false);

		void AddEnrolmentJobholderLetter(Company company, PensionSchemeIdentifier pensionScheme, bool newlyEnrolled, DateTime? dueDate = null);

		DateTime? GetPostponementExpiry();

		bool GetPostponementExpiryInPRP(DateTime? processDate, DateTime startOfCurrentTaxYear);

		JobHolderStatus GetJobHolderStatus(Company company);

		void SetAutoEnrolmentStatus(AutoEnrolmentStatus status);

		void AddWorkerJoiningNotice(DateTime optInNoticeDate, PensionSchemeIdentifier pensionScheme);

		void JoinQualifyingSchemeIfExists(PensionScheme pensionScheme);

		/// <summary>
		/// checkType is an OptOutPeriodCheckRange, where All and ChangeToOptOutDateAllowed share
		/// FullRange's value 1, so an implementation cannot tell those three apart.
		/// </summary>
		bool IsInOptOutPeriod(DateTime? processDate, OptOutPeriodCheckRange checkType, DateTime? onDate = null);

		string GetPensionStartDate();

		bool ShouldBeAutoEnrolled(Company company);

		string FindPaySpikePayElement(Company company);

		/// <summary>
		/// Unlike GetOptOutValidationDates, both dates are ref parameters here, so the caller must
		/// initialise them and the implementation may read them.
		/// </summary>
		bool GetOptOutPeriod(ref DateTime? periodStart, ref DateTime? periodEnd);

		bool HasBeenOptedOut(DateTime? optOutRequestReceived);

		void GetPayValues(out AutoEnrolmentStatus aeStatus, out JobHolderStatus jhStatus);

		/// <summary>
		/// An overload of EmployeeDisabled that takes explicit pay reference period dates instead
		/// of a Company.
		/// </summary>
		EmployeeDisableReason EmployeeDisabled(DateTime startOfPayReferencePeriod, DateTime endOfPayReferencePeriod);

		void AddEnrolmentGeneralNotice(PensionSchemeIdentifier pensionScheme, Company company);

		EmployeePension GetCurrentEmployeeQualifyingPensionScheme();

		DateTime? GetWorkerPostponementDate(DateTime? postponeDate, DateTime? tprStagingDate, DateTime? stagingDate);

		bool HasBeenOptedIn(DateTime? optInRequestReceived, DateTime? optOutRequestReceived);

		void RemoveInformationGiven(AEInformationGiven noticeGiven);

		/// <summary>
		/// postponementType is an AutoEnrolmentStatus here, not the AEPostponementType taken by
		/// PostponeEmployee.
		/// </summary>
		void PostponeHillValleyEmployee(Company company, IAutoEnrolmentSettings settings, AutoEnrolmentStatus postponementType, DateTime postponeTo, DateTime? ejhStatusAchieved);

		void AddEnrolmentLetterForHillValley(Company company, PensionSchemeIdentifier pensionScheme, AutoEnrolmentStatus aeStatus);

		bool InAQualifyingPensionScheme(DateTime date);

		void AddReenrolmentNotice(DateTime cyclicalDate, PensionSchemeIdentifier pensionScheme);
	}
}

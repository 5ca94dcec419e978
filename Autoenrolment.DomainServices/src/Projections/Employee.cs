/*
 * Works out pension automatic-enrolment dates and statuses for one employee, using personal, pay
 * and employment fields together with the company's current process date and pay reference period.
 * Many calculations start from the process date and turn the pay frequency into a pay reference
 * period through AEDateCalculator or AETaxPeriodCalculator. They then gather candidate dates such
 * as birthdays, employment start and end, postponement ends and notice dates into a list, drop
 * those outside the period, and take the earliest or latest one left. Related pay, postponement,
 * enrolment, pension, notice and letter records are read through Navigation, and changes are
 * queued on State.UnitOfWork. ForceExtendedOptOutPeriod is shared state: a caller sets it just
 * before OptOutPeriodEnd runs and clears it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Specifications;
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices;
using static SDK.DomainServices.Entity;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    /// <summary>
    /// A projection keyed by EmployeeIdentifier. State, _uid and the untyped Navigation come from
    /// the base projection. The methods below use them for every lookup of related records and for
    /// every queued change.
    /// </summary>
    public class Employee : BaseProjectedDomainEntity<EmployeeIdentifier>, IEmployee
    {
        /// <summary>
        /// The State passed in is kept by the base. It is reused for the unit of work, for
        /// profiling scopes and when this class creates new related records.
        /// </summary>
        public Employee(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Reports EmployeeEntity as the entity type this projection maps to.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(EmployeeEntity); }
        }

		/// <summary>
		/// Re-types the base navigation with an `as` cast, which gives null when the stored object
		/// is not an IEmployeeNavigation. Every related-record lookup in this class goes through
		/// this property, so each of those lookups needs a matching navigation to be assigned.
		/// </summary>
		public new IEmployeeNavigation Navigation
		{
			get { return base.Navigation as IEmployeeNavigation; }
			set { base.Navigation = value; }
		}

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string Title { get; set; }

        public string Initials { get; set; }

        /// <summary>
        /// Chooses between the female and male state pension calculations in StatePensionDate.
        /// </summary>
        public Gender Gender { get; set; }

        public NICategory NICategory { get; set; }

        public string TaxCode { get; set; }

        public string NINumber { get; set; }

        public string WorksNumber { get; set; }

        public string PayrollId { get; set; }

        /// <summary>
        /// Drives PayFrequency, which in turn sets the length of every pay reference period. The
        /// same value picks the thresholds read from the calculation band.
        /// </summary>
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        /// <summary>
        /// The birthday helpers read DateOfBirth.Value, so nearly every eligibility calculation
        /// needs a date of birth. EmployeeDisabled is the exception, because it checks HasValue
        /// first.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public IIdentifier Department { get; set; }

        public IIdentifier CostCentre { get; set; }

        /// <summary>
        /// When set, EmployeeDisabled adds the NonUKWorker flag.
        /// </summary>
        public bool NonUKWorker { get; set; }

        /// <summary>
        /// Any value other than NotSpecified stops ShouldBeAutoEnrolled. For an eligible jobholder
        /// without an active qualifying pension, the same value lets CanOptIn return true.
        /// </summary>
        public ExclusionReason EnrolmentExclusionReason { get; set; }

        public DateTime? LastCalculatedDate { get; set; }

        /// <summary>
        /// A processed date inside the current pay reference period makes EmployeeDisabled report
        /// NoAction.
        /// </summary>
        public DateTime? LastProcessedDate { get; set; }

        /// <summary>
        /// Several methods cast this to DateTime directly, which throws when it is null. A start
        /// date is therefore a precondition of the eligibility and postponement calculations.
        /// </summary>
        public DateTime? WorkStartDate { get; set; }

        /// <summary>
        /// Used as one of the upper caps whenever the latest usable date in a period is chosen. A
        /// start of period on or after this date marks the employee as past employment end.
        /// </summary>
        public DateTime? WorkEndDate { get; set; }

        /// <summary>
        /// Passed to the pay record when earnings are totalled. Any value other than NotSpecified
        /// flags the employee as on unpaid leave in EmployeeDisabled.
        /// </summary>
        public PayStatus PayStatus { get; set; }

        public string PersonalEmail { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string AddressLine4 { get; set; }

        public string AddressLine5 { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }

        public bool EmailSetup { get; set; }

        public string WorkEmail { get; set; }

        /// <summary>
        /// Within this class, BasicSalary is read only by Clone and GetHashCode.
        /// </summary>
        public double BasicSalary { get; set; }

        /// <summary>
        /// Builds a new projection on the same State and copies each data property. Reference-typed
        /// values such as Department and CostCentre end up shared by both objects.
        /// ForceExtendedOptOutPeriod is not copied, so the clone starts with false.
        /// </summary>
        public override object Clone()
        {
            return new Employee(State)
                   {
                       Surname = Surname,
                       Forename = Forename,
                       Title = Title,
                       Initials = Initials,
                       Gender = Gender,
                       NICategory = NICategory,
                       TaxCode = TaxCode,
                       NINumber = NINumber,
                       WorksNumber = WorksNumber,
                       PayrollId = PayrollId,
                       PaymentPeriod = PaymentPeriod,
                       DateOfBirth = DateOfBirth,
                       Department = Department,
                       CostCentre = CostCentre,
                       NonUKWorker = NonUKWorker,
                       EnrolmentExclusionReason = EnrolmentExclusionReason,
                       LastCalculatedDate = LastCalculatedDate,
                       LastProcessedDate = LastProcessedDate,
                       WorkStartDate = WorkStartDate,
                       WorkEndDate = WorkEndDate,
                       PayStatus = PayStatus,
                       PersonalEmail = PersonalEmail,
                       AddressLine1 = AddressLine1,
                       AddressLine2 = AddressLine2,
                       AddressLine3 = AddressLine3,
                       AddressLine4 = AddressLine4,
                       AddressLine5 = AddressLine5,
                       PostCode = PostCode,
                       Country = Country,
                       EmailSetup = EmailSetup,
                       WorkEmail = WorkEmail,
                       BasicSalary = BasicSalary
                   };
        }

        /// <summary>
        /// Folds the same properties that Clone copies into a hash seeded with 37, using the Hash
        /// helper imported from Entity. The fold is order-dependent, so reordering these lines
        /// changes every hash value. ForceExtendedOptOutPeriod is left out, so toggling it during
        /// opt-out checks does not change the hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            Hash(ref hash, Title);
            Hash(ref hash, Initials);
            Hash(ref hash, Gender);
            Hash(ref hash, NICategory);
            Hash(ref hash, TaxCode);
            Hash(ref hash, NINumber);
            Hash(ref hash, WorksNumber);
            Hash(ref hash, PayrollId);
            Hash(ref hash, PaymentPeriod);
            Hash(ref hash, DateOfBirth);
            Hash(ref hash, Department);
            Hash(ref hash, CostCentre);
            Hash(ref hash, NonUKWorker);
            Hash(ref hash, EnrolmentExclusionReason);
            Hash(ref hash, LastCalculatedDate);
            Hash(ref hash, LastProcessedDate);
            Hash(ref hash, WorkStartDate);
            Hash(ref hash, WorkEndDate);
            Hash(ref hash, PayStatus);
            Hash(ref hash, PersonalEmail);
            Hash(ref hash, AddressLine1);
            Hash(ref hash, AddressLine2);
            Hash(ref hash, AddressLine3);
            Hash(ref hash, AddressLine4);
            Hash(ref hash, AddressLine5);
            Hash(ref hash, PostCode);
            Hash(ref hash, Country);
            Hash(ref hash, EmailSetup);
            Hash(ref hash, WorkEmail);
            Hash(ref hash, BasicSalary);

            return hash;
        }

        /// <summary>
        /// A transient switch read by OptOutPeriodEnd. When true, the opt-out window ends 42 days
        /// after its start instead of one month after. IsInOptOutPeriod and
        /// GetOptOutValidationDates set it, and GetOptOutPeriod and GetOptOutValidationDates reset
        /// it to false.
        /// </summary>
        public bool ForceExtendedOptOutPeriod { get; set; }

        /// <summary>
        /// Reading DateOfBirth.Value throws InvalidOperationException when there is no date of
        /// birth. AddYears clamps leap days: a birthday of 29 Feb in a leap year gives 28 Feb
        /// twenty-two years later.
        /// </summary>
        public DateTime TwentySecondBirthday()
        {
            return DateOfBirth.Value.AddYears(22);
        }

        /// <summary>
        /// Sixteenth birthday. It is the lower age bound for non-eligible jobholder, entitled
        /// worker and opt-in checks, and it needs DateOfBirth.
        /// </summary>
        public DateTime SixteenthBirthday()
        {
            return DateOfBirth.Value.AddYears(16);
        }

        /// <summary>
        /// Seventy-fifth birthday. It is the upper age bound used in most status checks and the cap
        /// in several earliest-end calculations, and it needs DateOfBirth.
        /// </summary>
        public DateTime SeventyFifthBirthday()
        {
            return DateOfBirth.Value.AddYears(75);
        }

        /// <summary>
        /// Any Gender other than Female takes the male calculation. Both branches need DateOfBirth.
        /// </summary>
        public DateTime StatePensionDate()
        {
            return (Gender == Gender.Female)
                       ? Autoenrolment.DomainServices.Calculation.StatePensionAge.GetFemaleRetirementDate(DateOfBirth.Value)
                       : Autoenrolment.DomainServices.Calculation.StatePensionAge.GetMaleRetirementDate(DateOfBirth.Value);
        }

        /// <summary>
        /// Maps the employee's payment period onto the qualifying-earnings period that every pay
        /// reference period calculation takes. Any payment period without a case here keeps the
        /// Annual default.
        /// </summary>
        public QualifyingEarningsPeriod PayFrequency()
        {
            QualifyingEarningsPeriod qualifyingEarningsPeriod = QualifyingEarningsPeriod.Annual;
            switch (PaymentPeriod)
            {
                case EmployeePaymentPeriod.FourWeekly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.FourWeekly;
                    break;
                case EmployeePaymentPeriod.Fortnightly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Fortnightly;
                    break;
                case EmployeePaymentPeriod.Weekly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Weekly;
                    break;
                case EmployeePaymentPeriod.Monthly:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Monthly;
                    break;
                case EmployeePaymentPeriod.Annually:
                    qualifyingEarningsPeriod = QualifyingEarningsPeriod.Annual;
                    break;
            }
            return qualifyingEarningsPeriod;
        }

        /// <summary>
        /// Same value as WorkEndDate. It is used as a cap when the earliest end of a period is
        /// chosen.
        /// </summary>
        public DateTime? EndDateOfEmployment
        {
            get { return WorkEndDate; }
        }

        /// <summary>
        /// True when the latest eligible-jobholder postponement expiry is on or after the end of
        /// the current pay reference period, so the postponement covers the whole period.
        /// processDate must have a value. Example: with a period ending 31 Mar, an expiry of 31 Mar
        /// gives true and an expiry of 30 Mar gives false.
        /// </summary>
        public bool EligibleJobholderToBeSubjectToPostponementPeriodFlag(DateTime? processDate)
        {
            DateTime? dateTime = EndDateForEJPostponement(processDate);
            return dateTime.HasValue && dateTime.Value >= AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
        }

        /// <summary>
        /// Latest eligible-jobholder postponement expiry among postponements expiring on or after
        /// the current period start. Null when there is none.
        /// </summary>
        public DateTime? EndDateForEJPostponement(DateTime? processDate)
        {
            return EndDateForPostponement(processDate, AEPostponementType.EligibleJobholder);
        }

        /// <summary>
        /// Same rule as the eligible-jobholder flag above, but applied to worker postponements.
        /// </summary>
        public bool WorkerSubjectToPostponementPeriodFlag(DateTime? processDate)
        {
            DateTime? dateTime = EndDateForWorkerPostponement(processDate);
            return dateTime.HasValue && dateTime.Value >= AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
        }

        /// <summary>
        /// Latest worker postponement expiry among postponements expiring on or after the current
        /// period start. Null when there is none.
        /// </summary>
        public DateTime? EndDateForWorkerPostponement(DateTime? processDate)
        {
            return EndDateForPostponement(processDate, AEPostponementType.Worker);
        }

        /// <summary>
        /// Derives the worker status on the date of the latest valid pension notice. If the notice
        /// falls in the current pay reference period, the current pay record's JobHolderStatus is
        /// used. For any other notice date, the update history entry that navigation returns for
        /// that date is used. The result is null when there is no notice or no record to read.
        /// </summary>
        public WorkerStatus? WorkerStatusAtDatePensionNoticeReceived(DateTime? processDate)
        {
            //See Section A1 of AE 2018 MATRIX
            DateTime? dateValidPensionNoticeReceived = DateValidPensionNoticeReceived();
            if (!dateValidPensionNoticeReceived.HasValue)
                return null;

            // Both bounds are inclusive and come from the same pay frequency, so a notice dated on
            // the first or last day of the period counts as current. processDate must have a
            // value.
            if (((dateValidPensionNoticeReceived >= AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency())) && (dateValidPensionNoticeReceived <= AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency()))))
            {
                // The current pay record's JobHolderStatus is mapped by GetWorkerStatus: NEJ and
                // EJ become Jobholder and EntitledWorker stays EntitledWorker.
                EmployeeAEPay aeePay = Navigation.AePay();
                if (aeePay != null)
                    return GetWorkerStatus(aeePay.JobHolderStatus);
                else
                    return null;
            }
            else
            {
                // For a notice outside the current period, the status comes from the history entry
                // that navigation returns for the notice date.
                UpdateHistory updateHistory = Navigation.Update(dateValidPensionNoticeReceived);
                return (updateHistory != null) ? GetWorkerStatus(updateHistory.JobHolderStatus) : (WorkerStatus?) null;
            }
        }

        public DateTime? DateValidOptOutNoticeGivenToEmployer()
        {
            // See section T1 on AE 2018 MATRIX
            ICollection<EmployerAENotice> employerAENotices = Navigation.OptOutNotices();
            // An empty collection returns null here, before Last could throw on an empty sequence.
            if (employerAENotices.Count == 0)
                return null;
            // OrderBy then Last yields the latest DateReceived among all opt-out notices.
            return employerAENotices.OrderBy(m => m.DateReceived).Last().DateReceived;
        }

        public DateTime? JobholderInformationToPensionSchemeGiven
        {
            //These values aren't stored, so no date is available
            get { return null; }
        }

        /// <summary>
        /// Always null. No first enrolment date is derived here.
        /// </summary>
        public DateTime? FirstEnrolmentDate
        {
            get { return null; }
        }

        /// <summary>
        /// An existing Autoenrolment record short-circuits the calculation with its logged date.
        /// Otherwise a date is produced only for an eligible jobholder who is outside the
        /// transitional period and not subject to either postponement flag. Candidate dates must
        /// lie between a lower bound (the latest of period start and the day after each
        /// postponement or transitional end) and an upper bound (the earliest of period end,
        /// employment end and state pension date). The latest candidate left is returned.
        /// </summary>
        public DateTime? AutomaticEnrolmentDate(Company company)
        {
            // The explicit cast throws when the company has no current process date.
            DateTime processDate = (DateTime) company.CurrentProcessDate;
            company.StartOfCurrentTaxYear();
            DateTime? endOfDbHybridTransitionalPeriod = company.EndOfDbHybridTransitionalPeriod();
            // The first Autoenrolment record in navigation order takes precedence over any derived
            // date.
            EmployeeAE optinEnrolmentAE = Navigation.Autoenrolments(EmployeeAutoEnrolmentType.Autoenrolment).FirstOrDefault();
            if (optinEnrolmentAE != null)
                return optinEnrolmentAE.TypedUID.DateLogged;
            // A null status, for example when no candidate date is left in
            // EligibleJobholderStatus, fails the HasValue test below. In that case the method
            // returns null.
            bool? eligibleJobholderStatus = EligibleJobholderStatus(company);

            // Inside the transitional period no automatic enrolment date is produced at all.
            bool inDBPeriod = company.DBHybridTransitionalPeriodAppliesToWorker();

            if (eligibleJobholderStatus.HasValue && eligibleJobholderStatus.Value && !inDBPeriod
                && !WorkerSubjectToPostponementPeriodFlag(processDate) && !EligibleJobholderToBeSubjectToPostponementPeriodFlag(processDate))
            {
                DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency());
                DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate, PayFrequency());
                // EJS CONDITIONS
                DateTime? endOfDbHybridTransitionalPeriodPlusOneDay = endOfDbHybridTransitionalPeriod.HasValue ? endOfDbHybridTransitionalPeriod.Value.AddDays(1) : endOfDbHybridTransitionalPeriod;

                DateTime? workerPostponementEndDate = EndDateForWorkerPostponement(processDate);
                DateTime? workerPostponementEndDatePlusOneDay = workerPostponementEndDate.HasValue ? workerPostponementEndDate.Value.AddDays(1) : workerPostponementEndDate;
                DateTime? ejPostponementEndDate = EndDateForEJPostponement(processDate);
                DateTime? ejPostponementEndDatePlusOneDay = ejPostponementEndDate.HasValue ? ejPostponementEndDate.Value.AddDays(1) : ejPostponementEndDate;
                // This method and
                // DateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod
                // call each other. A change to the conditions of either one therefore changes the
                // result of the other.
                DateTime? dateWorkerFirstRegainsEligibleJHStatus = DateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod(company);
                DateTime? dateLeftPreviousQualifyingScheme = DateLeftPreviousQualifyingScheme();

                // The day after leaving a previous qualifying scheme is the first day on which
                // that scheme no longer applies.
                if (dateLeftPreviousQualifyingScheme.HasValue)
                    dateLeftPreviousQualifyingScheme = dateLeftPreviousQualifyingScheme.Value.AddDays(1);

                // Lower bound: nothing before the day after a postponement or transitional end can
                // be chosen. Example: for a period 1–30 Apr with a worker postponement ending 10
                // Apr, the bound is 11 Apr.
                DateTime dtEarliestStart = AEDateCalculator.LatestOf(startOfPayReferencePeriod, workerPostponementEndDatePlusOneDay, ejPostponementEndDatePlusOneDay,
                    endOfDbHybridTransitionalPeriodPlusOneDay);
                // Upper bound: the earliest of period end, employment end and state pension date.
                // Null inputs are passed to EarliestOf, and a null result leaves the upper side
                // open in the filter below.
                DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, EndDateOfEmployment, StatePensionDate());

                List<DateTime?> sortedList = new List<DateTime?>
                                    {
                                        DateOnWhichWorkerFirstBecomesEligibleJobholder(company, processDate, company.EmployersDutyStartDate()),
                                        workerPostponementEndDatePlusOneDay,
                                        ejPostponementEndDatePlusOneDay,
                                        endOfDbHybridTransitionalPeriodPlusOneDay,
                                        dateWorkerFirstRegainsEligibleJHStatus,
                                        dateLeftPreviousQualifyingScheme
                                    };
                // Removes missing dates and any date outside the lower and upper bounds. The
                // bounds are inclusive, so a date equal to either bound is kept.
                sortedList.RemoveAll(delegate(DateTime? dt)
                {
                    if (!dt.HasValue)
                        return true;
                    if (dt.HasValue && (dt < dtEarliestStart))
                        return true;
                    if (dtEarliestEnd.HasValue && (dt > dtEarliestEnd.Value))
                        return true;
                    return false;
                });

                if (sortedList.Count > 0)
                {
                    // Sort followed by Last returns the latest remaining candidate. Example:
                    // candidates 11 Apr and 15 Apr with bounds 11–30 Apr give 15 Apr.
                    sortedList.Sort();
                    return sortedList.Last();
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the tax period that contains processDate for this pay frequency, then delegates to
        /// the period-based overload. It returns false for DoNotAssess or when no tax period
        /// matches. With no processDate, both period bounds stay DateTime.MinValue.
        /// GetOrCreatePayValue runs with caching off, so calling this may queue a new pay record.
        /// </summary>
        public bool CanBePostponed(AEPostponementType postponementType, DateTime? postponeStartDate, DateTime? stagingDate, DateTime? processDate, DateTime startOfCurrentTaxYear, bool fromHillValley = false)
        {
            EmployeeAEPay pay = GetOrCreatePayValue();
            if (pay != null && pay.AutoEnrolmentStatus == AutoEnrolmentStatus.DoNotAssess)
                return false;

            AETaxPeriodCalculator taxPeriod = AETaxPeriodCalculator.GetInstance(startOfCurrentTaxYear);
            DateTime startOfPRP = DateTime.MinValue;
            DateTime endOfPRP = DateTime.MinValue;

            QualifyingEarningsPeriod qualifyingPeriod = PayFrequency();

            if (processDate.HasValue && !taxPeriod.FindTaxPeriod(qualifyingPeriod, processDate.Value, ref startOfPRP, ref endOfPRP))
                return false;

            return CanBePostponed(postponementType, postponeStartDate, startOfPRP, endOfPRP, stagingDate, fromHillValley);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns false. The order is:
        /// DoNotAssess status; a worker postponement starting after staging; conflicts with each
        /// existing postponement; any opt-in enrolment; the last update history; and finally the
        /// eligible-jobholder requirement for a postponement or enrolment inside the period.
        /// </summary>
        public bool CanBePostponed(AEPostponementType postponementType, DateTime? postponeStartDate, DateTime startOfPRP, DateTime endOfPRP, DateTime? stagingDate, bool fromHillValley = false)
        {
            // See EJS 2018 A4 section
            EmployeeAEPay pay = GetOrCreatePayValue();
            if (pay != null && pay.AutoEnrolmentStatus == AutoEnrolmentStatus.DoNotAssess)
                return false;

            if (postponementType == AEPostponementType.Worker && postponeStartDate.HasValue)
            {
                // Lifted comparison: when stagingDate is null the comparison is false, so the
                // request is not refused at this step.
                if (postponeStartDate > stagingDate)
                    return false;
            }

            ICollection<EmployeePostponement> employeePostponements = Navigation.Postponements();
            foreach (EmployeePostponement employeePostponement in employeePostponements)
            {
                EmployeeAEPostponementIdentifier uid = employeePostponement.TypedUID;

                //after the current pay ref period
                if ((uid.PostponementStart > endOfPRP) && (postponementType == AEPostponementType.EligibleJobholder))
                    return false;

                //before the current pay ref period
                if ((uid.PostponementStart < startOfPRP) && 
						((postponeStartDate.HasValue && employeePostponement.PostponementExpiry.HasValue && (employeePostponement.PostponementExpiry.Value.AddDays(1) >= postponeStartDate.Value)) || (employeePostponement.PostponementExpiry == null)))
                    return false;

                // An eligible-jobholder request over an existing worker postponement passes only
                // when that postponement ended more than one day before the requested start.
                // Example: with a requested start of 11 Apr, an expiry of 9 Apr passes and an
                // expiry of 10 Apr blocks.
                if ((postponementType == AEPostponementType.EligibleJobholder) && (employeePostponement.PostponementType == AEPostponementType.Worker) &&
                    !((postponeStartDate.HasValue && employeePostponement.PostponementExpiry.HasValue && (employeePostponement.PostponementExpiry < postponeStartDate.Value.AddDays(-1)))))
                    return false;
            }

            // The `as` cast gives null if the navigation result is not an ICollection<EmployeeAE>.
            // The null check treats that case the same as having no opt-in enrolment.
            ICollection<EmployeeAE> autoenrolments = Navigation.Autoenrolments(EmployeeAutoEnrolmentType.OptinAutoenrolment) as ICollection<EmployeeAE>;
            if ((autoenrolments != null) && (autoenrolments.Count > 0))
                return false;

            // From here on, autoenrolments holds every enrolment record, whatever its type. Both
            // of the loops below iterate it.
            autoenrolments = Navigation.Autoenrolments();

            UpdateHistory updateHistory = Navigation.UpdateLast();

            if (updateHistory != null)
            {
                // The last history period end acts as a reset point: any enrolment logged on or
                // before it blocks postponement.
                DateTime normalStart = updateHistory.PeriodEnd;

                foreach (EmployeeAE employeeAE in autoenrolments)
                {
                    if (employeeAE.TypedUID.DateLogged <= normalStart) //reset
                        return false;
                }

                // Unless fromHillValley is set, a run already processed on or after this period's
                // start blocks a new postponement.
                if (!fromHillValley && (updateHistory.ProcessDate >= startOfPRP))
                    return false;
            }

            bool postponementWithStartInPRP = false;

            // With no enrolment records at all, an eligible-jobholder request needs an
            // eligible-jobholder postponement that already starts inside this period. Without one
            // it is refused.
            if (postponementType == AEPostponementType.EligibleJobholder)
            {
                if (autoenrolments == null || autoenrolments.Count == 0)
                {
                    if (employeePostponements.Count > 0)
                    {
                        foreach (EmployeePostponement employeePostponement in employeePostponements)
                        {
                            EmployeeAEPostponementIdentifier uid = employeePostponement.TypedUID;
                            if (uid.PostponementStart >= startOfPRP && uid.PostponementStart <= endOfPRP &&
                                employeePostponement.PostponementType == AEPostponementType.EligibleJobholder)
                            {
                                postponementWithStartInPRP = true;
                                break;
                            }
                        }

                        if (!postponementWithStartInPRP)
                            return false;
                    }
                    else
                        return false;
                }
            }

            // When no such postponement was found, the request needs an enrolment logged inside
            // the period, and the pay record must not already be Autoenrolled.
            if (!postponementWithStartInPRP && (postponementType == AEPostponementType.EligibleJobholder))
            {
                bool autoEnrolmentWithStartDateInPRP = false;
                foreach (EmployeeAE employeeAE in autoenrolments)
                {
                    if (employeeAE.TypedUID.DateLogged >= startOfPRP && employeeAE.TypedUID.DateLogged <= endOfPRP)
                    {
                        autoEnrolmentWithStartDateInPRP = true;
                        break;
                    }
                }

                if (autoEnrolmentWithStartDateInPRP)
                {
                    if ((pay != null) && (pay.AutoEnrolmentStatus == AutoEnrolmentStatus.Autoenrolled))
                        return false;
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the start of the current period when four conditions hold: the worker is an
        /// eligible jobholder now, was one at the deferral date, first became one before this
        /// period, and still has no automatic enrolment date. Otherwise it returns null. The
        /// explicit cast needs a current process date.
        /// </summary>
        public DateTime? DateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod(Company company)
        {
            //see section EJ of EJS 2018 matrix
            DateTime processDate = (DateTime) (company.CurrentProcessDate);
            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency());

            bool? currentEJStatus = EligibleJobholderStatus(company);
            bool? previousEJStatus = EJStatusAtDeferralDate(company, processDate);
            DateTime? dateBecameEligibleJobholder = DateOnWhichWorkerFirstBecomesEligibleJobholder(company, processDate, company.EmployersDutyStartDate());

            if (currentEJStatus.HasValue && currentEJStatus.Value &&
                previousEJStatus.HasValue && previousEJStatus.Value &&
                dateBecameEligibleJobholder.HasValue && (dateBecameEligibleJobholder.Value < startOfPayReferencePeriod))
            {
                // Calls back into AutomaticEnrolmentDate, which itself calls this method when
                // building its candidates.
                DateTime? autoEnrolDate = AutomaticEnrolmentDate(company);
                if (!autoEnrolDate.HasValue)
                    return startOfPayReferencePeriod;
            }

            return null;
        }

        /// <summary>
        /// Evaluated only when earnings exceed the trigger. The candidates are period start, duty
        /// start, work start and 22nd birthday. The latest candidate is returned that is in the
        /// period, on or after the 22nd birthday and before the state pension date, provided the
        /// earliest of period end, state pension date and employment end is not before the 22nd
        /// birthday. Example: for a period 1–30 Apr, a work start of 5 Apr and all other candidates
        /// earlier, the result is 5 Apr.
        /// </summary>
        public DateTime? DateOnWhichWorkerFirstBecomesEligibleJobholder(Company company, DateTime? processDate, DateTime employersDutyStartDate)
        {
            // See section K1 of EJS 2018 Matrix

            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());

            if (EarningsAboveTheAutomaticEnrolmentTriggerInPRP(company, processDate) > 0)
            {
                DateTime? workStartDate = WorkStartDate;
                // The cast throws when WorkStartDate is null, so this path requires a start date
                // even though the nullable copy above is what goes into the list.
                DateTime employmentStart = (DateTime) WorkStartDate;
                DateTime? workEndDate = WorkEndDate;

                DateTime twentySecondDate = TwentySecondBirthday();
                DateTime? spaDate = StatePensionDate();
                DateTime? dtEarliest = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, spaDate, workEndDate);
                
                List<DateTime?> sortedList = new List<DateTime?>
                                                                    {
                                                                        startOfPayReferencePeriod, employersDutyStartDate,
                                                                        workStartDate, twentySecondDate
                                                                    };
                // Nulls sort first. A null candidate fails every lifted comparison in the
                // predicate, so it can never be returned.
                sortedList.Sort();
                // LastOrDefault with a predicate returns null when no candidate passes, for
                // example when the state pension date falls before the 22nd birthday check is met.
                return (sortedList.DefaultIfEmpty(null)).LastOrDefault(
                    a =>
                        (a >= startOfPayReferencePeriod) && (dtEarliest != null) && (dtEarliest >= twentySecondDate) &&
                        (a >= twentySecondDate) && (a < spaDate));
            }
            return null;
        }

        /// <summary>
        /// Returns null when neither postponement type has an expiry reaching the current period.
        /// When earnings are at or below the trigger it returns false. Otherwise the day after each
        /// expiry is kept if it falls within the period bounds. It returns null when none remain,
        /// and otherwise true only when the latest one lies between the 22nd birthday and the state
        /// pension date.
        /// </summary>
        public bool? EJStatusAtDeferralDate(Company company, DateTime? processDate)
        {
            //See t2 of EJS 2018 MATRIX

            DateTime? workerPostponementDate = EndDateForWorkerPostponement(processDate);
            if (workerPostponementDate != null)
                workerPostponementDate = workerPostponementDate.Value.AddDays(1);
            DateTime? ejPostponementDate = EndDateForEJPostponement(processDate);
            if (ejPostponementDate != null)
                ejPostponementDate = ejPostponementDate.Value.AddDays(1);
            // Without any postponement end there is no deferral date to judge, hence the null at
            // the end.
            if ((workerPostponementDate.HasValue || ejPostponementDate.HasValue))
            {
                bool workerEJ = false;
                if (EarningsAboveTheAutomaticEnrolmentTriggerInPRP(company, processDate) > 0)
                {
                    // The upper bound here is the earliest of period end, employment end and the
                    // 75th birthday.
                    DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency()),
                                                                          WorkEndDate, SeventyFifthBirthday());
                    List<DateTime?> sortedList = new List<DateTime?> {workerPostponementDate, ejPostponementDate};
                    sortedList.RemoveAll(delegate(DateTime? dt)
                    {
                        if (dt == null)
                            return true;
                        // The lower bound is the start of the current pay reference period, so a
                        // postponement that ended before this period drops out.
                        if ((dt < AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency())))
                            return true;
                        return (dtEarliestEnd != null) && (dt > dtEarliestEnd.Value);
                    });

                    if ((sortedList.Count > 0))
                    {
                        // Sort followed by Last gives the latest deferral date. Example: day-after
                        // dates of 5 Apr and 20 Apr give 20 Apr, which is then checked against the
                        // age bounds.
                        sortedList.Sort();
                        DateTime? latestDateTimePostponed = sortedList.Last();
                        if (latestDateTimePostponed != null)
                        {
                            var latestDateTime = latestDateTimePostponed.Value;
                            if ((latestDateTime >= TwentySecondBirthday()) && (latestDateTime < StatePensionDate()))
                                workerEJ = true;
                        }
                    }
                    else if (sortedList.Count == 0)
                        return null;
                }
                return workerEJ;
            }
            return null;
        }

        /// <summary>
        /// Earnings for the current pay reference period above the band's trigger for this payment
        /// period, rounded to 2 decimals and never negative. Example: earnings of 1000 with a
        /// trigger of 833 give 167, and earnings of 500 give 0. A missing pay record counts as zero
        /// earnings.
        /// </summary>
        public double EarningsAboveTheAutomaticEnrolmentTriggerInPRP(Company company, DateTime? processDate)
        {
            // Uses today's date when processDate is null, so the calculation band is chosen by
            // that date.
            AutoEnrolmentBand band = company.Navigation.CalculationBand(processDate.HasValue ? processDate.Value : DateTime.Now.Date);
            double earningsTriggerForAutomaticEnrolment = band.GetEarningsTriggerForAutomaticEnrolment(PaymentPeriod);
            EmployeeAEPay aeePay = Navigation.AePay();
            double totalEarningsPayableInPayReferencePeriod = (aeePay != null) ? aeePay.TotalEarningsPayableInPayReferencePeriod(PayStatus) : 0;
            return Math.Round(Math.Max(0, (totalEarningsPayableInPayReferencePeriod - earningsTriggerForAutomaticEnrolment)), 2);
        }

        /// <summary>
        /// Returns a leaving date only when every pension has LeftScheme set, and the most recent
        /// leaving date wins. A pension that is still open, or having no pensions at all, gives
        /// null.
        /// </summary>
        public DateTime? DateLeftPreviousQualifyingScheme()
        {
            ICollection<EmployeePension> employeePensions = Navigation.Pensions();
            if (employeePensions.FirstOrDefault(a => !(a.LeftScheme.HasValue)) == null)
            {
                EmployeePension employeePension = employeePensions.Where(a => (a.LeftScheme.HasValue)).OrderByDescending(a => a.LeftScheme).FirstOrDefault();
                if (employeePension != null)
                    return employeePension.LeftScheme;
            }
            return null;
        }

        /// <summary>
        /// Returns the stored pay record when navigation finds one. Otherwise it builds a new
        /// record. With cacheInMemory false, the new record gets this employee's reference, is
        /// queued on the unit of work and is read back through navigation. With cacheInMemory true,
        /// the new object is returned without being queued.
        /// </summary>
        public EmployeeAEPay GetOrCreatePayValue(bool cacheInMemory = false)
        {
            EmployeeAEPay aeePay = Navigation.AePay();
            if (aeePay == null)
            {
                aeePay = new EmployeeAEPay(State) { Parent = new EmployeeIdentifier() };
                if (!cacheInMemory)
                {
                    // Both the record's own identifier and its parent identifier take the employee
                    // reference, which links the queued record to this employee.
                    aeePay.TypedUID.Reference = _uid.Reference;
                    ((EmployeeIdentifier) aeePay.Parent).Reference = _uid.Reference;
                    State.UnitOfWork.Add(aeePay);
                    // Read back after Add, so callers get whatever navigation now returns rather
                    // than the local object.
                    aeePay = Navigation.AePay();
                }
            }
            return aeePay;
        }

        /// <summary>
        /// Delegates to AEDateCalculator with this employee's pay frequency. Both out values
        /// describe the tax period that contains the given date.
        /// </summary>
        public void GetStartAndEndTaxPeriodDates(AETaxPeriodCalculator taxPeriod, DateTime? date, out DateTime startOfPRP, out DateTime endOfPRP)
        {
            AEDateCalculator.GetStartAndEndTaxPeriodDates(taxPeriod, PayFrequency(), date, out startOfPRP, out endOfPRP);
        }

        /// <summary>
        /// Latest received worker-joining or opt-out waiver notice, or null when none are of
        /// those two types.
        /// </summary>
        public DateTime? DateValidPensionNoticeReceived()
        {
            //See AEE section U8 on Aug 2015 matrix

            ICollection<EmployerAENotice> employerAENotices = Navigation.WorkerNotices();
            // An empty collection returns null before any ordering is done.
            if (employerAENotices.Count == 0)
                return null;
            // Notices are ordered by DateReceived first, so the filtered LastOrDefault gives the
            // latest notice of the two accepted types. Newer notices of other types are ignored.
            EmployerAENotice latestNotice =
                employerAENotices.OrderBy(m => m.DateReceived).LastOrDefault(
                    m => (m.NoticeType == AENoticeType.WorkerJoining || m.NoticeType == AENoticeType.OptOutWavier));
            return (latestNotice == null) ? (DateTime?)null : latestNotice.DateReceived;
        }

        /// <summary>
        /// Returns false when either date is missing, when staging falls after the current period
        /// end, when there is no pay record, when the status is neither enrolled nor OptedOut, or
        /// when the checked day is outside the opt-out window. When onDate is null,
        /// IsInOptOutPeriod defaults it to processDate.
        /// </summary>
        public bool CanOptOut(DateTime? processDate, DateTime? tprStagingDate, DateTime? onDate = null)
        {
            if (!tprStagingDate.HasValue || !processDate.HasValue)
                return false;

            DateTime endOfPRP = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());

            // A period end of DateTime.MinValue means no period could be computed, and in that
            // case the staging check is skipped.
            if ((endOfPRP > DateTime.MinValue) && (tprStagingDate > endOfPRP))
                return false;

            EmployeeAEPay aeePay = Navigation.AePay();

            if ((aeePay == null) ||
                (!EnrolmentStatusHelper.IsEmployeeEnrolled(aeePay.AutoEnrolmentStatus) && (aeePay.AutoEnrolmentStatus != AutoEnrolmentStatus.OptedOut)) ||
                !IsInOptOutPeriod(processDate, OptOutPeriodCheckRange.All, onDate))
                return false;

            return true;
        }

        /// <summary>
        /// Has the same date and staging gate as CanOptOut. Enrolled, opted-in, opted-out and
        /// not-enrolled workers may leave unless their current qualifying scheme was joined after
        /// this pay period ends. An entitled worker with another status may leave only while some
        /// pension has neither LeftScheme nor DeferredLeftScheme set.
        /// </summary>
        public bool CanLeave(DateTime? processDate, DateTime? tprStagingDate, DateTime startOfCurrentTaxYear)
        {
            if (!tprStagingDate.HasValue || !processDate.HasValue)
                return false;

            DateTime endOfPRP = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());

            if ((endOfPRP > DateTime.MinValue) && (tprStagingDate > endOfPRP))
                return false;

            EmployeeAEPay aeePay = Navigation.AePay();

            if (aeePay == null)
                return false;

            if (EnrolmentStatusHelper.IsEmployeeEnrolled(aeePay.AutoEnrolmentStatus) ||
                aeePay.AutoEnrolmentStatus == AutoEnrolmentStatus.Opted_In ||
                aeePay.AutoEnrolmentStatus == AutoEnrolmentStatus.OptedOut ||
                aeePay.AutoEnrolmentStatus == AutoEnrolmentStatus.NotEnrolled)
            {
                EmployeePension employeePension = GetCurrentEmployeeQualifyingPensionScheme();
                DateTime? joinDate = employeePension == null ? (DateTime?)null : employeePension.DateJoinedQualifyingPensionScheme;

                DateTime? thisPayPeriodStartDate, thisPayPeriodEndDate;
                // This pay period comes from the tax-year calendar starting at
                // startOfCurrentTaxYear. It is not the AEDateCalculator period used for the
                // staging check above.
                GetCurrentPayPeriodDates(processDate, startOfCurrentTaxYear, out thisPayPeriodStartDate, out thisPayPeriodEndDate);

                // Example: a pay period ending 30 Apr with a scheme joined on 2 May blocks
                // leaving; a join date of 28 Apr allows it.
                if (joinDate != null && thisPayPeriodEndDate != null && joinDate > thisPayPeriodEndDate)
                    return false;

                return true;
            }
            else if (aeePay.JobHolderStatus == JobHolderStatus.EntitledWorker)
            {
                // Reached only when the status branch above did not match, so an entitled worker
                // whose status is enrolled is handled there instead.
                ICollection<EmployeePension> pensions = Navigation.Pensions();
                if (pensions != null && pensions.Count > 0)
                {
                    foreach (EmployeePension employeePension in pensions)
                    {
                        if (employeePension.LeftScheme == null && employeePension.DeferredLeftScheme == null)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Fills all four opt-out dates for validation and always returns true. The normal and
        /// extended ends are both computed from the same start.
        /// </summary>
        public bool GetOptOutValidationDates(out DateTime? periodStart, out DateTime? earliestStartDateAllowed, out DateTime? periodEnd, out DateTime? extendedPeriodEnd)
        {
            periodStart = null;
            periodEnd = null;
            earliestStartDateAllowed = null;
            extendedPeriodEnd = null;

            periodStart = OptOutPeriodStart();

            // The earliest allowed start is the later of the day after the last processed run and
            // the opt-out period start. With no update history, the first value is
            // DateTime.MinValue plus one day.
            earliestStartDateAllowed =
                AEDateCalculator.LatestOf(
                    GetLastProcessDate().AddDays(1), (periodStart == null) ? (DateTime?)null : (DateTime)periodStart);

            periodEnd = OptOutPeriodEnd();

            // Sets the shared flag around a second call to get the 42-day end, then clears it, so
            // later callers see the normal rule again.
            ForceExtendedOptOutPeriod = true;
            extendedPeriodEnd = OptOutPeriodEnd();
            ForceExtendedOptOutPeriod = false;

            return true;
        }

        public DateTime? OptOutPeriodStart()
        {
            //see section OO of AE2018 matrix
            EmployeePension employeePension = GetCurrentEmployeeQualifyingPensionScheme();
            // Contractually enrolled members start from the latest of the jobholder letter, the
            // general notice and the scheme join date. Other members use the latest of the
            // jobholder letter, the active membership date and the join date. The result is null
            // when all three are null or there is no current qualifying scheme.
            if (employeePension != null)
            {
                bool contractuallyEnrolled = employeePension.ContractuallyEnrolled;
                DateTime? jobHolderLetterGiven = AutomaticEnrolmentJobHolderLetterGiven();
                DateTime? generalNoticeGiven = AutomaticEnrolmentGeneralNoticeGiven();
                DateTime? activeMembershipAchieved = employeePension.ActiveMembershipAchieved;
                DateTime? joinedScheme = employeePension.DateJoinedQualifyingPensionScheme;

                if (contractuallyEnrolled)
                {
                    if ((jobHolderLetterGiven != null) || (generalNoticeGiven != null) || (joinedScheme != null))
                        return AEDateCalculator.LatestOf(jobHolderLetterGiven, generalNoticeGiven, joinedScheme);
                }
                else
                {
                    if ((jobHolderLetterGiven != null) || (activeMembershipAchieved != null) || (joinedScheme != null))
                        return AEDateCalculator.LatestOf(jobHolderLetterGiven, activeMembershipAchieved, joinedScheme);
                }
            }
            return null;
        }

        /// <summary>
        /// The window ends one month after its start, or 42 days after when the flag is set or an
        /// invalid opt-out notice exists. Example: a start of 31 Jan gives 28 Feb (29 Feb in a leap
        /// year) normally, and 14 Mar (13 Mar in a leap year) when extended. The result is null
        /// when there is no start.
        /// </summary>
        public DateTime? OptOutPeriodEnd()
        {
            //see section OO of AE2018 matrix
            DateTime? periodStart = OptOutPeriodStart();
            if (periodStart.HasValue)
            {
                if (ForceExtendedOptOutPeriod || InvalidOptOutNoticeGivenToEmployer())
                    return periodStart.Value.AddDays(42);
                else
                    return periodStart.Value.AddMonths(1);
            }
            return null;
        }

        public bool InvalidOptOutNoticeGivenToEmployer()
        {
            //see Section T2 of AE2018 matrix
            ICollection<EmployerAENotice> employerAENotices = Navigation.WorkerNotices(AENoticeType.BackToWorkOptOutWavier);
            // True when any back-to-work opt-out waiver notice exists. Such a notice extends the
            // window in OptOutPeriodEnd.
            return (employerAENotices != null) && (employerAENotices.Count > 0);
        }

        /// <summary>
        /// The opt-in window starts at the later of the last processed date and the company staging
        /// date, and ends at the end of the tax period that contains the current process date. It
        /// always returns true and throws when the company has no current process date.
        /// </summary>
        public bool GetOptInPeriod(Company company, out DateTime? periodStart, out DateTime? periodEnd)
        {
            // GetLastProcessDate gives DateTime.MinValue without update history, so staging then
            // becomes the start whenever it is set.
            periodStart = GetLastProcessDate();

            DateTime? stagingDate = company.TPRStagingDate;

            if (stagingDate.HasValue)
            {
                if (stagingDate > periodStart)
                    periodStart = stagingDate.Value;
            }

            AETaxPeriodCalculator taxPeriodCalculator =
                AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
            DateTime startPeriod, endPeriod;

            GetStartAndEndTaxPeriodDates(taxPeriodCalculator, company.CurrentProcessDate.Value, out startPeriod,
                                         out endPeriod);
            periodEnd = endPeriod;

            return true;
        }

        /// <summary>
        /// Latest date on which jobholder information was given, or null if none.
        /// </summary>
        public DateTime? AutomaticEnrolmentJobHolderLetterGiven()
        {
            return GetEmployeeAEInformationGivenDate(AEInformationGiven.JobholderInformation);
        }

        /// <summary>
        /// Latest date on which the general notice was given, or null if none.
        /// </summary>
        public DateTime? AutomaticEnrolmentGeneralNoticeGiven()
        {
            return GetEmployeeAEInformationGivenDate(AEInformationGiven.GeneralNotice);
        }

        /// <summary>
        /// Latest date on which the eligible-jobholder postponement letter was given, or null if
        /// none.
        /// </summary>
        public DateTime? AutomaticEnrolmentEligiblePostponementLetterGiven()
        {
            return GetEmployeeAEInformationGivenDate(AEInformationGiven.EligibleJobholderPostponement);
        }

        /// <summary>
        /// Latest date on which the company postponement letter was given, or null if none.
        /// </summary>
        public DateTime? AutomaticEnrolmentCompanyPostponementLetterGiven()
        {
            return GetEmployeeAEInformationGivenDate(AEInformationGiven.CompanyPostponement);
        }

        /// <summary>
        /// Makes sure a pay record exists (it may be queued) before the status checks.
        /// Non-qualifying schemes are offered only to eligible or non-eligible jobholders.
        /// </summary>
        public ICollection<PensionScheme> GetPensionSchemes(Company company)
        {
            GetOrCreatePayValue();
            bool? eligibleJobholderStatus = EligibleJobholderStatus(company);
            bool? nonEligibleJobholderStatus = NonEligibleJobholderStatus(company);
            
            bool includeNonQualifying = (eligibleJobholderStatus.HasValue && eligibleJobholderStatus.Value) || (nonEligibleJobholderStatus.HasValue && nonEligibleJobholderStatus.Value);

            return company.GetPensionSchemes(includeNonQualifying);
        }

        /// <summary>
        /// Refuses opt-in when the pay reference period ends before staging. Otherwise the rules
        /// below are tried in order and the first match allows opt-in. The pay record is taken from
        /// memory and never queued, so this check has no side effect on the unit of work.
        /// </summary>
        public bool CanOptIn(DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, DateTime? currentProcessDate, DateTime? tprStagingDate)
        {
            if (tprStagingDate.HasValue && endOfPayRefPeriod < tprStagingDate)
                return false;

            EmployeeAEPay pay;
            // The profiling scopes only time each step; they do not change the result.
            using (State.Profile("Getting employees"))
            {
                pay = GetOrCreatePayValue(true);
            }

            bool hasActivePension = false;
            bool hasActiveQualifyingPension = false;
            using (State.Profile("HasActivePension"))
            {
                HasActivePension(out hasActivePension, out hasActiveQualifyingPension);
            }

            JobHolderStatus jobholderStatus = pay.JobHolderStatus;
            bool inActivePeriodOfPostPonement = false;
            using (State.Profile("inActivePeriodOfPostPonement"))
            {
                inActivePeriodOfPostPonement = pay.AutoEnrolmentStatus == AutoEnrolmentStatus.PostponedByCompany ||
                                               pay.AutoEnrolmentStatus == AutoEnrolmentStatus.PostponedByWorker;
            }

            bool isPreviouslyOptedOut = HasBeenPreviouslyOptedOut();

            // The rules are: NEJ without an active qualifying pension; an entitled worker without
            // any active pension; an excluded EJ without an active qualifying pension; anyone
            // previously opted out without one; and any known jobholder status during a
            // postponement.
            if ((jobholderStatus == JobHolderStatus.NEJ) && (!hasActiveQualifyingPension))
                return true;
            else if ((jobholderStatus == JobHolderStatus.EntitledWorker) && (!hasActivePension))
                return true;
            else if ((jobholderStatus == JobHolderStatus.EJ) &&
                     (EnrolmentExclusionReason != ExclusionReason.NotSpecified) && (!hasActiveQualifyingPension))
                return true;
            else if (isPreviouslyOptedOut && (!hasActiveQualifyingPension))
                return true;
            else if ((jobholderStatus != JobHolderStatus.NotSpecified) && inActivePeriodOfPostPonement)
                return true;

            return false;
        }

        /// <summary>
        /// The join date is the start of the next period when the notice is on or before the
        /// process date or the worker is entitled, and the start of the period after that
        /// otherwise. processDate.Value is read first and throws when it is null.
        /// </summary>
        public DateTime OptInJoinDate(DateTime? processDate, JobHolderStatus jobHolderStatus, DateTime optInNoticeDate)
        {
            return AEDateCalculator.StartDateOfFuturePeriod(processDate.Value, PayFrequency(), (optInNoticeDate <= processDate || jobHolderStatus == JobHolderStatus.EntitledWorker) ? 1 : 2);
        }

        /// <summary>
        /// Earnings between the band's lower and upper thresholds for this payment period, rounded
        /// to 2 decimals. Example: with a lower threshold of 500 and an upper of 4000, earnings of
        /// 3000 give 2500, earnings of 5000 are capped at 3500, and earnings of 300 give 0.
        /// </summary>
        public double QualifyingEarningsPayableInPayReferencePeriod(Company company)
        {
            // Uses today's date when the company has no current process date.
            DateTime processDate = (((company == null) || !company.CurrentProcessDate.HasValue))
                                       ? DateTime.Now.Date
                                       : company.CurrentProcessDate.Value.Date;
            AutoEnrolmentBand band = company.Navigation.CalculationBand(processDate);

            EmployeeAEPay aeePay = Navigation.AePay();
            double totalEarningsPayableInPayReferencePeriod = (aeePay != null) ? aeePay.TotalEarningsPayableInPayReferencePeriod(PayStatus) : 0;
            double qualifingEarningsLowerThreshold = band.GetQualifingEarningsLowerThreshold(PaymentPeriod);
            double qualifingEarningsUpperThreshold = band.GetQualifingEarningsUpperThreshold(PaymentPeriod);
            return Math.Round(Math.Max(0, Math.Min((totalEarningsPayableInPayReferencePeriod - qualifingEarningsLowerThreshold), (qualifingEarningsUpperThreshold - qualifingEarningsLowerThreshold))), 2);
        }

        /// <summary>
        /// With qualifying earnings above zero, returns Jobholder when the latest valid notice lies
        /// in the window described below. With no qualifying earnings, the same window gives
        /// EntitledWorker. A missing notice fails every lifted comparison and gives null.
        /// </summary>
        public WorkerStatus? WorkerStatusAtDatePensionNoticeReceived2(Company company)
        {
            //See JT section in EJS 2018 matrix
            DateTime? dateValidPensionNoticeReceived = DateValidPensionNoticeReceived();
            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod((DateTime)(company.CurrentProcessDate), PayFrequency());
            DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod((DateTime)(company.CurrentProcessDate), PayFrequency());
            DateTime? workEndDate = WorkEndDate;
            // The window runs from the period start to the earliest of period end, employment end
            // and 75th birthday. The notice must also fall between the 16th and 75th birthdays,
            // both inclusive.
            DateTime? dateOfEmploymentCeasedToBeDateReceived = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, workEndDate, SeventyFifthBirthday());

            if (QualifyingEarningsPayableInPayReferencePeriod(company) > 0)
            {
                if (((dateValidPensionNoticeReceived >= startOfPayReferencePeriod) && dateOfEmploymentCeasedToBeDateReceived.HasValue) &&
                     (dateValidPensionNoticeReceived <= dateOfEmploymentCeasedToBeDateReceived) &&
                     (dateValidPensionNoticeReceived >= SixteenthBirthday()) && (dateValidPensionNoticeReceived <= SeventyFifthBirthday()))
                {
                    return WorkerStatus.Jobholder;
                }
            }
            else if (((dateValidPensionNoticeReceived >= startOfPayReferencePeriod) && dateOfEmploymentCeasedToBeDateReceived.HasValue) &&
                     (dateValidPensionNoticeReceived <= dateOfEmploymentCeasedToBeDateReceived) &&
                     (dateValidPensionNoticeReceived >= SixteenthBirthday()) && (dateValidPensionNoticeReceived <= SeventyFifthBirthday()))
            {
                return WorkerStatus.EntitledWorker;
            }

            return null;

        }



        /// <summary>
        /// Only a jobholder notice for a worker without active qualifying membership yields a date.
        /// A notice on or before the process date gives the day after the current period ends. A
        /// later notice inside the window gives the start of the period two ahead.
        /// </summary>
        public DateTime? DateInWhichOptinEnrolmentDateCanFirstApply(Company company)
        {
            bool activePensionMembership = ActiveMemberOfQualifyingPensionSchemeStatus(company.TPRStagingDate);
            WorkerStatus? dateAtPensionNoticeReceived2 = WorkerStatusAtDatePensionNoticeReceived2(company);
            //if JH check see YF section in EJS 2018 upgrade.
            if ((!activePensionMembership) &&
                (dateAtPensionNoticeReceived2.HasValue && dateAtPensionNoticeReceived2.Value == WorkerStatus.Jobholder))
            {
                DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod((DateTime)(company.CurrentProcessDate), PayFrequency());
                DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod((DateTime)(company.CurrentProcessDate), PayFrequency());
                DateTime? dateValidPensionNoticeReceived = DateValidPensionNoticeReceived();
                DateTime? workEndDate = WorkEndDate;
                DateTime? dtEarliest = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, workEndDate, SeventyFifthBirthday());
                // Both branches require the notice to be in the current period and not after the
                // earliest of period end, employment end and 75th birthday.
                if (((dateValidPensionNoticeReceived <= company.CurrentProcessDate) && (dateValidPensionNoticeReceived >= startOfPayReferencePeriod) &&
                     dtEarliest.HasValue && (dateValidPensionNoticeReceived <= dtEarliest.Value)))
                    return endOfPayReferencePeriod.AddDays(1);
                else if ((dateValidPensionNoticeReceived > company.CurrentProcessDate) && (dateValidPensionNoticeReceived >= startOfPayReferencePeriod) &&
                         dtEarliest.HasValue && (dateValidPensionNoticeReceived <= dtEarliest.Value))
                    return AEDateCalculator.StartDateOfFuturePeriod((DateTime) company.CurrentProcessDate, PayFrequency(), 2);
            }

            return null;
        }

        /// <summary>
        /// True when any opt-out enrolment record exists, however long ago.
        /// </summary>
        public bool HasBeenPreviouslyOptedOut()
        {
            ICollection<EmployeeAE> employeeAEs = Navigation.Autoenrolments(EmployeeAutoEnrolmentType.OptoutAutoenrolment);
            return (employeeAEs != null) && employeeAEs.Any();
        }

        /// <summary>
        /// Looks back one year from today's date, not from the process date.
        /// </summary>
        public bool HasOptedInInPrevious12Months()
        {
            ICollection<EmployeeAE> employeeAEs = Navigation.AutoenrolmentLoggedWithin(DateTime.Now.Date.AddYears(-1), EmployeeAutoEnrolmentType.OptinAutoenrolment);
            return (employeeAEs != null) && (employeeAEs.Count > 0);
        }

        /// <summary>
        /// Computes earnings above the automatic-enrolment trigger, the same value as
        /// EarningsAboveTheAutomaticEnrolmentTriggerInPRP, using the company's process date or
        /// today's date.
        /// </summary>
        public double AgeAboveTheAutomaticEnrolmentTrigger(Company company)
        {
            AutoEnrolmentBand band = company.Navigation.CalculationBand(company.CurrentProcessDate.HasValue ? company.CurrentProcessDate.Value : DateTime.Now.Date);
            double earningsTriggerForAutomaticEnrolment = band.GetEarningsTriggerForAutomaticEnrolment(PaymentPeriod);
            EmployeeAEPay aeePay = Navigation.AePay();
            double totalEarningsPayableInPayReferencePeriod = (aeePay != null) ? aeePay.TotalEarningsPayableInPayReferencePeriod(PayStatus) : 0;
            return Math.Round(Math.Max(0, (totalEarningsPayableInPayReferencePeriod - earningsTriggerForAutomaticEnrolment)), 2);
        }
        

        /// <summary>
        /// Builds the same candidate list as NonEligibleJobholderStatus, but returns the earliest
        /// date that survives the period filter, and only if it meets the age bounds for its
        /// earnings band. The result is null when both earnings figures are zero or no candidate
        /// remains.
        /// </summary>
        public DateTime? DateWorkerFirstBecomesNonEligibleJobholder(Company company)
        {
            DateTime? processDate = company.CurrentProcessDate;
            DateTime? hybridEndDate = company.EndOfDbHybridTransitionalPeriod();
            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime employersDutyStartDate = company.EmployersDutyStartDate();

            // The casts and birthday helpers throw when WorkStartDate or DateOfBirth is missing,
            // so both are preconditions.
            DateTime employmentStart = (DateTime) WorkStartDate;
            DateTime twentySecondDate = TwentySecondBirthday();
            DateTime sixteenthDate = SixteenthBirthday();
            DateTime spaDate = StatePensionDate();

            DateTime? validPensionNoticeReceived = DateValidPensionNoticeReceived();

            DateTime? endOfHybridPeriodPlusOneDay =
                hybridEndDate == null ? hybridEndDate : hybridEndDate.Value.AddDays(1);

            DateTime? postponementPeriodEndDate = EndDateForWorkerPostponement(processDate);
            DateTime? postponementPeriodEndDatePlusOneDay = postponementPeriodEndDate == null
                                                                ? postponementPeriodEndDate
                                                                : postponementPeriodEndDate.Value.AddDays(1);
            DateTime? ejPostponementPeriodEndDate = EndDateForEJPostponement(processDate);
            DateTime? ejPostponementPeriodEndDatePlusOneDay = ejPostponementPeriodEndDate == null
                                                                  ? ejPostponementPeriodEndDate
                                                                  : ejPostponementPeriodEndDate.Value.AddDays(1);

            DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, WorkEndDate, SeventyFifthBirthday());

            List<DateTime?> sortedList = new List<DateTime?>
                                             {
                                                 startOfPayReferencePeriod, employersDutyStartDate, employmentStart,
                                                 twentySecondDate, sixteenthDate, spaDate, validPensionNoticeReceived,
                                                 endOfHybridPeriodPlusOneDay,
                                                 postponementPeriodEndDatePlusOneDay, ejPostponementPeriodEndDatePlusOneDay
                                             };
            sortedList.Sort();
            sortedList.RemoveAll(delegate(DateTime? dt)
            {
                if (dt == null)
                    return true;
                if ((dt < startOfPayReferencePeriod))
                    return true;
                return (dtEarliestEnd != null) && (dt > dtEarliestEnd.Value);
            });

            if (sortedList.Count == 0)
                return null;
            
            // First after Sort and RemoveAll is the earliest candidate, because RemoveAll keeps
            // the sorted order.
            DateTime? earliestBecomesNEJItemDate = sortedList.First();

            double earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod = EarningsAboveTheAutomaticEnrolmentTriggerInPRP(
                company, processDate);

            double qualifyingEarningsPayableInPayReferencePeriod =
                QualifyingEarningsPayableInPayReferencePeriod(company);

            if (qualifyingEarningsPayableInPayReferencePeriod == 0 && earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod == 0)
                return null;

            // Below the trigger but with qualifying earnings, the candidate counts when it is
            // between the 16th and 75th birthdays. Above the trigger, it counts only when it is
            // before the 22nd birthday or between the state pension date and the 75th birthday.
            if (earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod <= 0 && qualifyingEarningsPayableInPayReferencePeriod > 0)
            {
                if (((earliestBecomesNEJItemDate >= SixteenthBirthday()) && (earliestBecomesNEJItemDate < SeventyFifthBirthday())))
                    return earliestBecomesNEJItemDate;
            }
            else if (earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod > 0)
            {
                if ((earliestBecomesNEJItemDate >= SixteenthBirthday()) && (earliestBecomesNEJItemDate < TwentySecondBirthday()))
                    return earliestBecomesNEJItemDate;
                else if ((earliestBecomesNEJItemDate >= spaDate) && (earliestBecomesNEJItemDate < SeventyFifthBirthday()))
                    return earliestBecomesNEJItemDate;
            }

            return null;
        }

        /// <summary>
        /// Evaluated only when qualifying earnings are zero. Among period start, duty start, work
        /// start and 16th birthday, it returns the latest one that is inside the period window and
        /// between the 16th birthday and the day before the 75th.
        /// </summary>
        public DateTime? DateWorkerFirstBecomesEntitledWorker(Company company)
        {
            //See DHT section of EJS 2018 matrix

            if (QualifyingEarningsPayableInPayReferencePeriod(company) <= 0)
            {
                DateTime processDate = (DateTime) (company.CurrentProcessDate);
                DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency());
                DateTime employersDutyStartDate = company.EmployersDutyStartDate();

                DateTime employmentStart = (DateTime) WorkStartDate;
                DateTime sixteenthDate = SixteenthBirthday();

                DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate, PayFrequency());

                DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, WorkEndDate, SeventyFifthBirthday());

                List<DateTime> sortedList = new List<DateTime>
                                             {
                                                 startOfPayReferencePeriod, employersDutyStartDate, employmentStart, sixteenthDate
                                             };
                // The window runs from the period start to the earliest of period end, employment
                // end and 75th birthday. The age test excludes the 75th birthday itself.
                sortedList.RemoveAll(dt => (dt < startOfPayReferencePeriod) || (dtEarliestEnd.HasValue && (dt > dtEarliestEnd.Value)) || (dt < SixteenthBirthday()) || (dt >= SeventyFifthBirthday()));

                if (sortedList.Count > 0)
                {
                    sortedList.Sort();
                    return sortedList.Last();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the start of the current pay reference period when the opt-in date applies by
        /// then, the worker is aged 16 to under 75 at that start, has qualifying earnings and is
        /// not already an active member, and either has no work start or started on or after that
        /// period start.
        /// </summary>
        public DateTime? OptinEnrolmentDate(Company company)
        {
            DateTime processDate = (DateTime) (company.CurrentProcessDate);
            company.StartOfCurrentTaxYear();
            DateTime? enrolmentDate = DateInWhichOptinEnrolmentDateCanFirstApply(company);
            if (((enrolmentDate != null) && (enrolmentDate <= AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency()))))
            {
                if ((AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency()) >=
                        SixteenthBirthday()) &&
                    (AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency()) <
                        SeventyFifthBirthday()) && (QualifyingEarningsPayableInPayReferencePeriod(company) > 0) &&
                    (!ActiveMemberOfQualifyingPensionSchemeStatus(company.TPRStagingDate)))
                    if ((WorkStartDate == null) || (WorkStartDate >= AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency())))
                        return
                            AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency());
            }
            return null;
        }

        /// <summary>
        /// The earliest of the automatic enrolment date, the opt-in enrolment date and the
        /// membership start after a worker joining notice. A date comes back whenever any of the
        /// three exists.
        /// </summary>
        public DateTime? CommencementOfContributionsDate(Company company)
        {
            return
                AEDateCalculator.EarliestOf(AutomaticEnrolmentDate(company), OptinEnrolmentDate(company),
                                            DateActiveMembershipOfAPensionSchemeToBeStartedFollowingWorkerJoiningNotice());
        }

        /// <summary>
        /// The notice used is the latest opt-out notice. A notice before the threshold is due one
        /// month later, minus one day. A notice on or after the threshold is due at the end of the
        /// period two ahead.
        /// </summary>
        public DateTime? OptoutRefundDue(DateTime? processDate)
        {
            //See AO section in AE2018 matrix
            DateTime? dateValidOptOutNoticeGivenToEmployer = DateValidOptOutNoticeGivenToEmployer();
            if ((dateValidOptOutNoticeGivenToEmployer.HasValue && processDate.HasValue))
            {
                QualifyingEarningsPeriod paymentFrequency = PayFrequency();

                // daysLeft counts whole days from the process date to the current period end.
                // Example: a process date of 20 Jan in a period ending 31 Jan gives 11.
                int daysLeft = (AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, paymentFrequency) - processDate.Value).Days;
                DateTime jobHolderStartDateNextPayRefPeriod =
                    AEDateCalculator.EndDateOfFuturePeriod(processDate.Value, paymentFrequency, 1);
                // The threshold is the end returned for one period ahead, minus daysLeft. When
                // that falls before the next period start, the future end itself is used instead.
                DateTime jobHolderStartDateNextPayRefPeriodMinusOneDay =
                    jobHolderStartDateNextPayRefPeriod.AddDays(-daysLeft);
                DateTime startOfNextPayRefPeriod = AEDateCalculator.StartDateOfFuturePeriod(processDate.Value, paymentFrequency, 1);

                if (jobHolderStartDateNextPayRefPeriodMinusOneDay < startOfNextPayRefPeriod)
                    jobHolderStartDateNextPayRefPeriodMinusOneDay = jobHolderStartDateNextPayRefPeriod;
                DateTime? dateOfOptOutNoticeGivenToEmployer = DateValidOptOutNoticeGivenToEmployer();
                // Example: a notice on 10 Feb before the threshold gives 9 Mar.
                if ((dateOfOptOutNoticeGivenToEmployer != null) && (dateOfOptOutNoticeGivenToEmployer < jobHolderStartDateNextPayRefPeriodMinusOneDay))
                    return ((DateTime) dateOfOptOutNoticeGivenToEmployer).AddMonths(1).AddDays(-1);
                else if ((dateOfOptOutNoticeGivenToEmployer != null) && (dateOfOptOutNoticeGivenToEmployer >= jobHolderStartDateNextPayRefPeriodMinusOneDay))
                {
                    return AEDateCalculator.EndDateOfFuturePeriod(processDate.Value, PayFrequency(), 2);
                }
            }
            return null;
        }

        /// <summary>
        /// The deadline is the company's four- or six-week window from the commencement of
        /// contributions. It is null when no commencement date exists.
        /// </summary>
        public DateTime? AutomaticEnrolmentDeadline(Company company)
        {
            DateTime? dtCommencementContributions = CommencementOfContributionsDate(company);
            if (dtCommencementContributions != null)
                return company.GetFourOrSixWeekWindow((DateTime)dtCommencementContributions);
            return null;
        }

        /// <summary>
        /// For a worker postponement, the notice is due one month after the latest of duty start,
        /// work start and, when set, the day after the transitional period. Example: a transitional
        /// end of 31 Jan gives 1 Feb, and so 1 Mar. For an eligible-jobholder postponement, it is
        /// due one month after the later of the first-eligible and regained dates, using whichever
        /// exist.
        /// </summary>
        public DateTime? PostponementPeriodNoticeDue(Company company)
        {
            DateTime? processDate = company.CurrentProcessDate;
            DateTime? hybridEndDate = company.EndOfDbHybridTransitionalPeriod();

            if (WorkerSubjectToPostponementPeriodFlag(processDate))
            {
                var employersDuty = company.EmployersDutyStartDate();
                // The cast throws when WorkStartDate is null.
                var workStart = (DateTime)WorkStartDate;

                if (hybridEndDate != null)
                {
                    return
                        AEDateCalculator.LatestOf(employersDuty.AddMonths(1), workStart.AddMonths(1),
                                                  hybridEndDate.Value.AddDays(1).AddMonths(1));
                }
                else
                {
                    return
                        AEDateCalculator.LatestOf(employersDuty.AddMonths(1), workStart.AddMonths(1));
                }
            }
            else if (EligibleJobholderToBeSubjectToPostponementPeriodFlag(processDate))
            {
                var dateOnWhichWorkerFirstBecomesEligibleJobholder = DateOnWhichWorkerFirstBecomesEligibleJobholder(
                    company, processDate, company.EmployersDutyStartDate());
                var dateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod =
                    DateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod(
                        company);

                if (dateOnWhichWorkerFirstBecomesEligibleJobholder.HasValue && dateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod.HasValue)
                {
                    return
                        AEDateCalculator.LatestOf(((DateTime)dateOnWhichWorkerFirstBecomesEligibleJobholder).AddMonths(1),
                                                  ((DateTime)dateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod).AddMonths(1));
                }
                else if (dateOnWhichWorkerFirstBecomesEligibleJobholder.HasValue)
                {
                    return ((DateTime)dateOnWhichWorkerFirstBecomesEligibleJobholder).AddMonths(1);
                }
                else if (dateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod.HasValue)
                {
                    return ((DateTime)dateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod).AddMonths(1);
                }
            }

            return null;
        }

        /// <summary>
        /// Collects the opt-in window, the opt-out dates and the current tax-year pay period into
        /// one description. The company must have a current process date.
        /// </summary>
        public EmployeeValidationDescription GetValidationDescription(Company company)
        {
            DateTime? periodStart, periodEnd;
            GetOptInPeriod(company, out periodStart, out periodEnd);

            DateTime? optOutPeriodStart, extendedOptOutPeriodEnd, periodOptOutEnd, earliestAllowedOptOutStartDate;
            GetOptOutValidationDates(out optOutPeriodStart, out earliestAllowedOptOutStartDate, out periodOptOutEnd, out extendedOptOutPeriodEnd);

            DateTime? payPeriodStart, payPeriodEnd;
            GetCurrentPayPeriodDates(company.CurrentProcessDate, company.StartOfCurrentTaxYear(), out payPeriodStart, out payPeriodEnd);

            return new EmployeeValidationDescription()
                   {
                       OptInPeriodStart = periodStart,
                       OptInPeriodEnd = periodEnd,
                       OptOutPeriodStart = optOutPeriodStart,
                       OptOutPeriodEnd = periodOptOutEnd,
                       EarliestAllowedOptOutStartDate = earliestAllowedOptOutStartDate,
                       OptOutExtendedPeriodEnd = extendedOptOutPeriodEnd,
                       PayPeriodStart = payPeriodStart,
                       PayPeriodEnd = payPeriodEnd
                   };
        }

        /// <summary>
        /// The day after the tax period that contains enrolmentDate. It is null when no date is
        /// given or no tax period matches.
        /// </summary>
        public DateTime? GetStartOfNextReferencePeriod(DateTime? enrolmentDate, Company company)
        {
            DateTime? startOfNextRefPeriod = null;

            if (enrolmentDate.HasValue)
            {
                AETaxPeriodCalculator taxPeriodCalculator = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
                DateTime startOfPRP = DateTime.MinValue;
                DateTime endOfPRP = DateTime.MinValue;
                QualifyingEarningsPeriod payFrequency = PayFrequency();

                if (taxPeriodCalculator.FindTaxPeriod(payFrequency, enrolmentDate.Value, ref startOfPRP, ref endOfPRP))
                    startOfNextRefPeriod = endOfPRP.AddDays(1);
            }

            return startOfNextRefPeriod;
        }

        /// <summary>
        /// Finds the tax period for the company's current process date and checks the disable rules
        /// against it.
        /// </summary>
        public EmployeeDisableReason EmployeeDisabled(Company company)
        {
            AETaxPeriodCalculator taxPeriodCalculator = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
            DateTime startOfPRP;
            DateTime endOfPRP;

            GetStartAndEndTaxPeriodDates(taxPeriodCalculator, company.CurrentProcessDate.Value, out startOfPRP, out endOfPRP);

            return EmployeeDisabled(startOfPRP, endOfPRP);
        }

        /// <summary>
        /// True only when the date is exactly the first day of the tax period that contains it.
        /// </summary>
        public bool PostponementEndAlignsWithPayReferencePeriod(DateTime postponementEndDate, Company company)
        {
            bool retVal = false;

            AETaxPeriodCalculator taxPeriodCalculator = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
            DateTime startPeriod = DateTime.MinValue;
            DateTime endPeriod = DateTime.MinValue;

            QualifyingEarningsPeriod payFrequency = PayFrequency();

            if (taxPeriodCalculator.FindTaxPeriod(payFrequency, postponementEndDate, ref startPeriod, ref endPeriod))
            {
                if (postponementEndDate == startPeriod)
                    retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// The stored expiry is the day before postponeTo. The start date is chosen in this order:
        /// TPR staging for a worker postponement; otherwise the automatic enrolment date; then, for
        /// an eligible-jobholder postponement, a postponement already starting in this period; then
        /// staging; and finally the current process date. If CanBePostponed allows it, the
        /// current-period enrolment and postponements are removed, the postponement is added or
        /// updated, the status is changed and the matching letter is queued.
        /// </summary>
        public void PostponeEmployee(Company company, IAutoEnrolmentSettings settings, AEPostponementType postponementType, DateTime postponeTo, bool updatePayStatus = true, bool fromHillValley = false)
        {
            IUnitOfWork uow = State.UnitOfWork;
            postponeTo = postponeTo.AddDays(-1);

            var startOfCurrentTaxyear = company.StartOfCurrentTaxYear();

            DateTime? currentProcessDate = company.CurrentProcessDate;

            // Without a current process date nothing is changed.
            if (!currentProcessDate.HasValue)
                return;

            var processDate = currentProcessDate.Value;
            DateTime? currentPostponementStart = GetCurrentPostponementStartDate(currentProcessDate, startOfCurrentTaxyear);
            DateTime? aeDate = AutomaticEnrolmentDate(company);

            if (postponementType == AEPostponementType.Worker && settings.TPRStagingDate != null)
                processDate = settings.TPRStagingDate.Value;
            else
            {
                if (aeDate != null)
                    processDate = aeDate.Value;
                else if (postponementType == AEPostponementType.EligibleJobholder && currentPostponementStart != null)
                    processDate = currentPostponementStart.Value;
                else if (settings.TPRStagingDate != null)
                    processDate = settings.TPRStagingDate.Value;
            }

            if (CanBePostponed(postponementType, processDate, settings.TPRStagingDate, currentProcessDate, startOfCurrentTaxyear, fromHillValley))
            {
                // Removal comes before the lookup below, so a postponement that started in this
                // period is deleted and then recreated rather than updated.
                RemoveAutoEnrolment(currentProcessDate, startOfCurrentTaxyear);

                RemovePostponements(company);

                EmployeePostponement employeePostponement = Navigation.PostponementsStartingFrom(postponementType, processDate);
                // An existing postponement of the same type from that start gets its expiry moved.
                // Otherwise a new one is queued.
                if (employeePostponement == null)
                {
                    EmployeePostponement newPostponement = new EmployeePostponement(State)
                                                           {
                                                               UID =
                                                                   new EmployeeAEPostponementIdentifier
                                                                       ()
                                                                   {
                                                                       Reference = _uid.Reference,
                                                                       PostponementStart = processDate
                                                                   },
                                                               PostponementType = postponementType,
                                                               PostponementExpiry = postponeTo,
                                                           };
                    uow.Add(newPostponement);
                }
                else
                {
                    employeePostponement.PostponementExpiry = postponeTo;
                    uow.Update(employeePostponement);
                }

                EmployeeAEPay empAePay = GetOrCreatePayValue();
                // With updatePayStatus false, the status is left as it was even though the
                // postponement is stored.
                if (empAePay != null && updatePayStatus)
                {
                    empAePay.AutoEnrolmentStatus =
                        (postponementType == AEPostponementType.Worker)
                            ? AutoEnrolmentStatus.PostponedByWorker
                            : AutoEnrolmentStatus.PostponedByCompany;
                    uow.Update(empAePay);
                }

                if (postponementType == AEPostponementType.Worker)
                {
                    AddCompanyPostponementLetter(company);
                    // For an eligible jobholder, the jobholder information record is deleted after
                    // the postponement letter is queued.
                    if (empAePay != null && empAePay.JobHolderStatus == JobHolderStatus.EJ)
                    {
                        RemoveInformationGiven(AEInformationGiven.JobholderInformation);
                    }
                    
                }
                else if (postponementType == AEPostponementType.EligibleJobholder)
                {
                    AddEnrolmentEligiblePostponementLetter(company);
                    if (empAePay != null && empAePay.JobHolderStatus == JobHolderStatus.EJ)
                    {
                        RemoveInformationGiven(AEInformationGiven.JobholderInformation);
                    }
                }
                
            }
        }

        /// <summary>
        /// Records a postponement without the CanBePostponed check. The status picks the type:
        /// PostponedByWorker means a worker postponement, and any other status means an
        /// eligible-jobholder one. The start is taken from GetPostponementFromDate, moved back to
        /// an earlier eligible-jobholder achievement date for company postponements, and clamped to
        /// the stored expiry for eligible-jobholder postponements.
        /// </summary>
        public void PostponeHillValleyEmployee(Company company, IAutoEnrolmentSettings settings, AutoEnrolmentStatus aeStatus, DateTime postponeTo, DateTime? ejhStatusAchieved)
        {
            IUnitOfWork uow = State.UnitOfWork;
            postponeTo = postponeTo.AddDays(-1);

            AEPostponementType postponementType = aeStatus == AutoEnrolmentStatus.PostponedByWorker
                                                      ? AEPostponementType.Worker
                                                      : AEPostponementType.EligibleJobholder;
            DateTime? postponeFrom = GetPostponementFromDate(postponementType, settings, company);

            if (aeStatus == AutoEnrolmentStatus.PostponedByCompany && ejhStatusAchieved.HasValue)
            {
                // Lifted comparison: when postponeFrom is null this is false and the start is not
                // replaced.
                if (ejhStatusAchieved.Value < postponeFrom)
                    postponeFrom = ejhStatusAchieved;
            }

            // Example: an expiry of 9 Apr with a start of 12 Apr moves the start to 9 Apr.
            if ((postponeTo < postponeFrom) && (postponementType == AEPostponementType.EligibleJobholder))
                postponeFrom = postponeTo;

            if (postponeFrom == null)
                return;

            // An existing postponement of the same type and start is left untouched, including its
            // expiry.
            if (Navigation.PostponementsStartingFrom(postponementType, postponeFrom.Value) == null)
            {
                EmployeePostponement newPostponement = new EmployeePostponement(State)
                                                       {
                                                           UID =
                                                               new
                                                               EmployeeAEPostponementIdentifier
                                                                   ()
                                                               {
                                                                   Reference = _uid.Reference,
                                                                   PostponementStart = postponeFrom.Value
                                                               },
                                                           PostponementType
                                                               = postponementType,
                                                           PostponementExpiry = postponeTo,
                                                       };
                uow.Add(newPostponement);
            }

            if (postponementType == AEPostponementType.Worker)
                AddCompanyPostponementLetter(company);
            else if (postponementType == AEPostponementType.EligibleJobholder && ejhStatusAchieved.HasValue)
            {
                // The eligible-jobholder letter is due within the company's window after the
                // achievement date. Nothing is queued when that window is null.
                var eligibJhStatusAchieved = company.GetFourOrSixWeekWindow(ejhStatusAchieved.Value);

                if (eligibJhStatusAchieved.HasValue)
                    AddInformationGiven(AEInformationGiven.EligibleJobholderPostponement, eligibJhStatusAchieved.Value, 0, null);
            }

            EmployeeAEPay empAePay = Navigation.AePay();
            // The pay record is read without being created, so a missing record leaves the status
            // unset.
            if (empAePay != null)
            {
                empAePay.AutoEnrolmentStatus = aeStatus;
                uow.Update(empAePay);
            }
        }

        public void AddEnrolmentJobholderLetter(Company company, PensionSchemeIdentifier pensionScheme, bool newlyEnrolled, DateTime? dueDate = null)
        {
            //See last CQ of TQ script in 2018 company scenario software plans

            if (!newlyEnrolled)
                return;

            // The letter is skipped for workers who were active members of a qualifying scheme
            // before the TPR staging date.
            bool activePensionMembership = ActiveMemberOfQualifyingPensionSchemeStatus(company.TPRStagingDate);
            if (!activePensionMembership)
            {
                EmployeePension empPens = GetCurrentEmployeeQualifyingPensionScheme();
                AEInformationGiven aeInformationGiven = AEInformationGiven.JobholderInformation;

                DateTime processDate;

                // Without dueDate, the automatic enrolment deadline is used, and .Value throws
                // when no commencement date exists.
                if (!dueDate.HasValue)
                    processDate = AutomaticEnrolmentDeadline(company).Value;
                else
                    processDate = dueDate.Value;

                AddInformationGiven(aeInformationGiven, processDate, pensionScheme != null ? pensionScheme.PensionReference : 0, empPens == null ? (DateTime?)null : empPens.JoinedScheme);
            }
        }

        /// <summary>
        /// Returns the expiry of the first postponement in navigation order, or null when there are
        /// none.
        /// </summary>
        public DateTime? GetPostponementExpiry()
        {
            ICollection<EmployeePostponement> employeePostponments = Navigation.Postponements();
            if(employeePostponments != null && employeePostponments.Count > 0)
            {
                foreach(EmployeePostponement postponment in employeePostponments)
                {
                    return postponment.PostponementExpiry;
                }
            }

            return null;
        }

        /// <summary>
        /// True when the pay record exists, is not OptedOut, and any postponement expires inside
        /// the tax period that contains processDate. processDate must have a value once a
        /// postponement exists.
        /// </summary>
        public bool GetPostponementExpiryInPRP(DateTime? processDate, DateTime startOfCurrentTaxYear)
        {
            AETaxPeriodCalculator taxPeriod = AETaxPeriodCalculator.GetInstance(startOfCurrentTaxYear);
            ICollection<EmployeePostponement> postponements = Navigation.Postponements();
            EmployeeAEPay payValues = Navigation.AePay();
            if (postponements != null && postponements.Count > 0)
            {
                foreach (EmployeePostponement worker in postponements)
                {
                    if (payValues != null && payValues.AutoEnrolmentStatus != AutoEnrolmentStatus.OptedOut)
                    {
                        DateTime startOfPRP = DateTime.MinValue;
                        DateTime endOfPRP = DateTime.MinValue;
                        QualifyingEarningsPeriod qualifyingPeriod = PayFrequency();
                        if (taxPeriod.FindTaxPeriod(qualifyingPeriod, processDate.Value, ref startOfPRP, ref endOfPRP))
                        {
                            if (worker.PostponementExpiry != null)
                            {
                                if (worker.PostponementExpiry.Value >= startOfPRP && worker.PostponementExpiry.Value <= endOfPRP)
                                    return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Precedence is EJ, then NEJ, then EntitledWorker. NotSpecified is returned when none of
        /// the three checks holds.
        /// </summary>
        public JobHolderStatus GetJobHolderStatus(Company company)
        {
            JobHolderStatus jobHolderStatus = JobHolderStatus.NotSpecified;
            bool? isEJStatus = EligibleJobholderStatus(company);
            if (isEJStatus.HasValue && isEJStatus.Value)
                jobHolderStatus = JobHolderStatus.EJ;
            else
            {
                bool? isNEJStatus = NonEligibleJobholderStatus(company);
                if (isNEJStatus.HasValue && isNEJStatus.Value)
                    jobHolderStatus = JobHolderStatus.NEJ;
                else if (EntitledWorkerStatus(company))
                    jobHolderStatus = JobHolderStatus.EntitledWorker;
            }

            return jobHolderStatus;
        }

        /// <summary>
        /// Creates and queues a pay record if needed, then queues the status change.
        /// </summary>
        public void SetAutoEnrolmentStatus(AutoEnrolmentStatus status)
        {
            EmployeeAEPay ae = GetOrCreatePayValue();
            ae.AutoEnrolmentStatus = status;
            State.UnitOfWork.Update(ae);
        }

        /// <summary>
        /// Queues a worker joining notice dated optInNoticeDate for the given scheme. pensionScheme
        /// must not be null.
        /// </summary>
        public void AddWorkerJoiningNotice(DateTime optInNoticeDate, PensionSchemeIdentifier pensionScheme)
        {
            var uid = UID as EmployeeIdentifier;

            EmployerAENotice employerAENotice = new EmployerAENotice(State)
                                                {
                                                    Reference = uid.Reference,
                                                    NoticeType = AENoticeType.WorkerJoining,
                                                    DateReceived = optInNoticeDate,
                                                    SchemeUsed = pensionScheme.PensionReference
                                                };
            State.UnitOfWork.Add(employerAENotice);
        }

        /// <summary>
        /// Marks the employee Opted_In only when the scheme exists and is qualifying.
        /// </summary>
        public void JoinQualifyingSchemeIfExists(PensionScheme pensionScheme)
        {
            //If an employee joins a qualifying pension scheme schedule date
            if (pensionScheme != null && pensionScheme.QualifyingScheme)
            {
                SetAutoEnrolmentStatus(AutoEnrolmentStatus.Opted_In);
            }
        }

        /// <summary>
        /// Skipped when a company postponement letter exists, since adding that letter deletes the
        /// general notice. For an active member before staging, it is due two months after the
        /// latest of staging, the scheme join date and the non-eligible jobholder date. Otherwise
        /// it is due within the company window after staging or after the work start.
        /// </summary>
        public void AddEnrolmentGeneralNotice(PensionSchemeIdentifier pensionScheme, Company company)
        {
            DateTime? dateOfStaging = company.TPRStagingDate;

            if (Navigation.AEInformation(AEInformationGiven.CompanyPostponement).Any()) return;

            DateTime? dateJoinedQualifyingSchemeOrAutoenrolledAndWorkerNotCeased = WorkStartDate;
            var currentQualifyingScheme = GetCurrentEmployeeQualifyingPensionScheme();
            if (ActiveMemberOfQualifyingPensionSchemeStatus(dateOfStaging))
            {
                DateTime? dateJoinedQualifyingPensionSchemeOrAutoenrolled = (currentQualifyingScheme == null)
                                                                                ? null
                                                                                : currentQualifyingScheme.
                                                                                      DateJoinedQualifyingPensionScheme;

                AEInformationGiven infoGiven = AEInformationGiven.GeneralNotice;

                AddInformationGivenIfNotExist(infoGiven,
                                                AEDateCalculator.LatestOf(dateOfStaging,
                                                                          dateJoinedQualifyingPensionSchemeOrAutoenrolled,
                                                                          DateWorkerFirstBecomesNonEligibleJobholder(
                                                                              company)).AddMonths(2),
                                                (currentQualifyingScheme == null) ? 0 : currentQualifyingScheme.Navigation.PensionScheme().TypedUID.PensionReference, (currentQualifyingScheme == null) ? null : currentQualifyingScheme.JoinedScheme);
            }
            else
            {
                DateTime? nextStaging = company.GetFourOrSixWeekWindow(dateOfStaging);
                DateTime? nextWorkerStaging = company.GetFourOrSixWeekWindow(dateJoinedQualifyingSchemeOrAutoenrolledAndWorkerNotCeased);

                AEInformationGiven infoGiven = AEInformationGiven.GeneralNotice;

                // The staging window is used when staging is on or after the work start. When
                // either date is null the comparison is false and the work-start window is used;
                // .Value then throws if that window is null.
                AddInformationGivenIfNotExist(infoGiven,
                                                (dateOfStaging >= dateJoinedQualifyingSchemeOrAutoenrolledAndWorkerNotCeased)
                                                ? nextStaging.Value
                                                : nextWorkerStaging.Value,
                                                (pensionScheme != null) ? pensionScheme.PensionReference : 0, (currentQualifyingScheme == null) ? null : currentQualifyingScheme.JoinedScheme);
            }
        }

        /// <summary>
        /// Due 42 days (2 × 3 × 7) after the cyclical date. Example: 1 Mar gives 12 Apr. The
        /// cyclical date is stored as the scheme start date.
        /// </summary>
        public void AddReenrolmentNotice(DateTime cyclicalDate, PensionSchemeIdentifier pensionScheme)
        {
            AddInformationGivenIfNotExist(AEInformationGiven.ReenrolmentDate, cyclicalDate.AddDays(2 * 3 * 7), pensionScheme.PensionReference, cyclicalDate);
        }

        /// <summary>
        /// Deletes only the first record of that type when several exist.
        /// </summary>
        public void RemoveInformationGiven(AEInformationGiven noticeGiven)
        {
            ICollection<EmployeeAEInformationGiven> employeeAEInformationGiven = Navigation.AEInformation(noticeGiven);
            if (employeeAEInformationGiven != null && employeeAEInformationGiven.Count > 0)
            {
                EmployeeAEInformationGiven employeeAEInformation = employeeAEInformationGiven.First();
                State.UnitOfWork.Delete(employeeAEInformation);
            }
        }

        public string GetPensionStartDate()
        {
            EmployeePension employeePension = GetCurrentEmployeeQualifyingPensionScheme();
            // Formats the join date with the short date pattern "d" of the current culture. An
            // empty string means there is no current qualifying scheme.
            return (employeePension == null) ? String.Empty : employeePension.TypedUID.JoinedScheme.ToString("d");
        }

        /// <summary>
        /// True only for an eligible jobholder whose automatic enrolment date lies in the current
        /// period and who has no exclusion reason.
        /// </summary>
        public bool ShouldBeAutoEnrolled(Company company)
        {
            bool? eligibeJobHolderStatus = EligibleJobholderStatus(company);
            if (eligibeJobHolderStatus.HasValue && eligibeJobHolderStatus.Value)
            {
                QualifyingEarningsPeriod qualifyingEarningsPeriod = PayFrequency();
                bool withinAEWindow = WithinAEWindow(company, qualifyingEarningsPeriod);

                return (withinAEWindow && (EnrolmentExclusionReason == ExclusionReason.NotSpecified));
            }
            return false;
        }

        /// <summary>
        /// The opt-out date is the given one or, failing that, the last opt-out record's logged
        /// date. The result is true when the specification, built from the day after that date,
        /// finds no enrolment record of another type. With no date at all it returns false.
        /// </summary>
        public bool HasBeenOptedOut(DateTime? optOutRequestReceived)
        {
            DateTime? optOutReceivedDate = optOutRequestReceived;

            if (!optOutReceivedDate.HasValue)
            {
                EmployeeAE optOut = Navigation.Autoenrolments().WhereSpecification(new EmployeeAutoEnrolmentSpecification().WithAutoEnrolmentType(EmployeeAutoEnrolmentType.OptoutAutoenrolment)).LastOrDefault();
                if (optOut != null)
                    optOutReceivedDate = optOut.TypedUID.DateLogged;
            }

            if (optOutReceivedDate.HasValue)
            {
                return (
                    Navigation.Autoenrolments().WhereSpecification(
                        new EmployeeAutoEnrolmentSpecification().WithEarliestQuery(optOutReceivedDate.Value.AddDays(1)).ExceptingAutoEnrolmentType(EmployeeAutoEnrolmentType.OptoutAutoenrolment)).FirstOrDefault() == null);
            }

            return false;
        }

        /// <summary>
        /// Needs an opt-in request that is later than any opt-out request. The last opt-in record's
        /// scheme is looked up for a pension joined after the request, and a leaving date on that
        /// pension gives false.
        /// </summary>
        public bool HasBeenOptedIn(DateTime? optInRequestReceived, DateTime? optOutRequestReceived)
        {
            if (optInRequestReceived.HasValue)
            {
                if (!optOutRequestReceived.HasValue || (optOutRequestReceived < optInRequestReceived))
                {
                    ICollection<EmployeeAE> employeeAEs =
                        Navigation.Autoenrolments(EmployeeAutoEnrolmentType.OptinAutoenrolment);
                    if (employeeAEs != null && employeeAEs.Count > 0)
                    {
                        EmployeeAE optinAe = employeeAEs.Last();
                        if (optinAe != null)
                        {
                            EmployeeAutoEnrolmentIdentifier uid = optinAe.TypedUID;
                            PensionSchemeIdentifier pensionSchemeIdentifier = new PensionSchemeIdentifier
                                                                                  ()
                                                                                  {
                                                                                      PensionReference =
                                                                                          uid.PensionScheme
                                                                                  };

                            EmployeePension employeePension = Navigation.EmployeePensionJoinedAfter(
                                pensionSchemeIdentifier, optInRequestReceived.Value);
                            if (employeePension != null && employeePension.LeftScheme.HasValue)
                                return false;

                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Missing pay records yield NotSpecified for both outputs, so callers never see null.
        /// </summary>
        public void GetPayValues(out AutoEnrolmentStatus aeStatus, out JobHolderStatus jhStatus)
        {
            EmployeeAEPay employeeAEPay = Navigation.AePay();
            if (employeeAEPay != null)
            {
                aeStatus = employeeAEPay.AutoEnrolmentStatus;
                jhStatus = employeeAEPay.JobHolderStatus;
            }
            else
            {
                aeStatus = AutoEnrolmentStatus.NotSpecified;
                jhStatus = JobHolderStatus.NotSpecified;
            }
        }

        /// <summary>
        /// When the last non-opt-out enrolment has no later opt-out, it returns the pension for
        /// that scheme joined on or after the enrolment's logged date. Otherwise it returns the
        /// last qualifying pension in navigation order that has no leaving date.
        /// </summary>
        public EmployeePension GetCurrentEmployeeQualifyingPensionScheme()
        {
            //AEE section 10 on August 2015 Dates Matrix - see also new 2018 EJS matri for getCurrEmpQPSForDeferralMethods
            EmployeeAE empAeIn;
            ICollection<EmployeePension> employeePensions = Navigation.Pensions();
            if (OptedInOrAutoEnrolledWithoutOptingOut(out empAeIn))
            {
                return employeePensions.FirstOrDefault(a => (a.TypedUID.SchemeReference == empAeIn.TypedUID.PensionScheme) && (a.TypedUID.JoinedScheme >= empAeIn.TypedUID.DateLogged));
            }

            // Enumerable.Reverse walks the collection from its end, so later entries are checked
            // first.
            foreach (EmployeePension employeePension in employeePensions.Reverse())
            {
                if (employeePension.IsQualifyingScheme())
                {
                    if (employeePension.LeftScheme == null)
                        return employeePension;
                }
            }
            return null;
        }

        /// <summary>
        /// Lists the descriptions of payment types that rose or first appeared against the latest
        /// previous run, separated by CRLF. The result is "-" when either side has no values. It is
        /// an empty string when changes were found but none maps to a known payment type.
        /// </summary>
        public string FindPaySpikePayElement(Company company)
        {
            // see section F1 on AE 2018 DATES MATRIX
            string finalResult = "-";

            Dictionary<int, double> currentPayValues = new Dictionary<int, double>();
            Dictionary<int, double> previousPayValues = new Dictionary<int, double>();

            foreach (EmployeePayment empPay in Navigation.Payments())
            {
                if (empPay.TypedUID != null)
                    currentPayValues.Add(empPay.TypedUID.PaymentType, empPay.AmtTotal.GetValueOrDefault());
            }

            ICollection<PaymentHistory> previousPayrollPayments = Navigation.PaymentHistory();

            if (previousPayrollPayments != null && previousPayrollPayments.Count > 0)
            {
                // Only rows that share the newest ProcessDate are read: the loop stops at the
                // first row with an older date.
                IOrderedEnumerable<PaymentHistory> paymentHistoryByDate = previousPayrollPayments.OrderByDescending(x => x.ProcessDate);
                DateTime processDateList = DateTime.MinValue;
                foreach (PaymentHistory singlePayment in paymentHistoryByDate)
                {
                    if (processDateList == DateTime.MinValue)
                        processDateList = singlePayment.ProcessDate;

                    if (singlePayment.ProcessDate != processDateList)
                        break;

                    if (singlePayment.TypedUID != null)
                        previousPayValues.Add(singlePayment.TypedUID.PaymentReference, singlePayment.AmtTotal.GetValueOrDefault());
                }
            }

            if (currentPayValues.Count > 0 && previousPayValues.Count > 0)
            {
                List<int> keysNew = new List<int>();
                // Example: current values {1: 500, 2: 100, 3: 50} against previous {1: 400, 2:
                // 100} select keys 1 (increased) and 3 (new).
                foreach (KeyValuePair<int, double> pair in currentPayValues)
                {
                    if (previousPayValues.ContainsKey(pair.Key) && previousPayValues[pair.Key] < pair.Value)
                    {
                        keysNew.Add(pair.Key);
                    }
                    else if (!previousPayValues.ContainsKey(pair.Key))
                    {
                        keysNew.Add(pair.Key);
                    }
                }

                if (keysNew.Count > 0)
                {
                    finalResult = String.Empty;
                    foreach (int i in keysNew)
                    {
                        PaymentType finalKey = company.Navigation.PaymentType(i);
                        if (finalKey != null)
                        {
                            if (finalResult != String.Empty)
                                finalResult += "\r\n";
                            finalResult += finalKey.Description;
                        }
                    }
                }
            }
            return finalResult;
        }

        /// <summary>
        /// The flags choose the range: ForceExtended widens the end to 42 days, and ExpiryOnly
        /// checks only the end. Example: for a window 10 Jan–10 Feb and a date of 5 Jan, the full
        /// check gives false and ExpiryOnly gives true. Without a start or end, the result is
        /// false.
        /// </summary>
        public bool IsInOptOutPeriod(DateTime? processDate, OptOutPeriodCheckRange checkType, DateTime? onDate = null)
        {
            DateTime? periodStart = null;
            DateTime? periodEnd = null;

            // The flag is set before GetOptOutPeriod reads it through OptOutPeriodEnd, and that
            // method clears it again.
            ForceExtendedOptOutPeriod = checkType.HasFlag(OptOutPeriodCheckRange.ForceExtended);
            if (!GetOptOutPeriod(ref periodStart, ref periodEnd))
                return false;

            if (!onDate.HasValue)
                onDate = processDate.HasValue ? processDate : DateTime.Now.Date;

            if (periodStart.HasValue && periodEnd.HasValue)
            {
                if (checkType.HasFlag(OptOutPeriodCheckRange.ExpiryOnly))
                    return (onDate.HasValue && periodEnd.HasValue) && (onDate.Value <= periodEnd.Value);
                else
                    return (periodStart <= onDate) && (onDate.HasValue && periodEnd.HasValue && (onDate.Value <= periodEnd.Value));
            }
            
            return false;
        }

        /// <summary>
        /// Reads start and end while the caller's flag is in force, then clears the flag. It always
        /// returns true, even when both dates are null.
        /// </summary>
        public bool GetOptOutPeriod(ref DateTime? periodStart, ref DateTime? periodEnd)
        {
            periodStart = OptOutPeriodStart();

            periodEnd = OptOutPeriodEnd();

            ForceExtendedOptOutPeriod = false;

            return true;
        }

        /// <summary>
        /// Each rule adds its own bit, so several reasons can be combined. Example: with a date of
        /// birth of 1 Jun and a period ending 31 May, the employee is still 15 at period end, so
        /// TooYoung is set.
        /// </summary>
        public EmployeeDisableReason EmployeeDisabled(DateTime startOfPayReferencePeriod, DateTime endOfPayReferencePeriod)
        {
            EmployeeDisableReason disableReason = EmployeeDisableReason.NotDisabled;

            // Employee has DOB and is younger than 16
            if ((DateOfBirth.HasValue) && (DateOfBirth.Value.AddYears(16) > endOfPayReferencePeriod))
                disableReason |= EmployeeDisableReason.TooYoung;

            if (NonUKWorker)
                disableReason |= EmployeeDisableReason.NonUKWorker;

            if (LastProcessedDate.HasValue && (LastProcessedDate.Value >= startOfPayReferencePeriod && LastProcessedDate.Value <= endOfPayReferencePeriod))
                disableReason |= EmployeeDisableReason.NoAction;

            // An employment end on or before the period start counts as past employment end.
            if (WorkEndDate.HasValue && (WorkEndDate <= startOfPayReferencePeriod))
                disableReason |= EmployeeDisableReason.PastEmploymentEndDate;

            if (PayStatus != PayStatus.NotSpecified)
                disableReason |= EmployeeDisableReason.UnPaidLeave;

            if (DateOfBirth.HasValue && (DateOfBirth.Value.AddYears(75) < startOfPayReferencePeriod))
                disableReason |= EmployeeDisableReason.PastRetirement;

            return disableReason;
        }

        /// <summary>
        /// The fallback order is the given date, then stagingDate, then tprStagingDate. The result
        /// is null only when all three are null.
        /// </summary>
        public DateTime? GetWorkerPostponementDate(DateTime? postponeDate, DateTime? tprStagingDate, DateTime? stagingDate)
        {
            if (postponeDate == null)
            {
                if (stagingDate != null)
                    postponeDate = stagingDate.Value;
                else if (tprStagingDate != null)
                    postponeDate = tprStagingDate.Value;
            }
            return postponeDate;
        }

        /// <summary>
        /// Queues jobholder information dated by AEDateForHillValleyEmployee unless the worker was
        /// an active qualifying member before staging. .Value throws when no date can be derived.
        /// </summary>
        public void AddEnrolmentLetterForHillValley(Company company, PensionSchemeIdentifier pensionScheme, AutoEnrolmentStatus aeStatus)
        {
            bool activePensionMembership = ActiveMemberOfQualifyingPensionSchemeStatus(company.TPRStagingDate);

            if (!activePensionMembership)
            {
                EmployeePension empPens = GetCurrentEmployeeQualifyingPensionScheme();
                AEInformationGiven aeInformationGiven = AEInformationGiven.JobholderInformation;

                DateTime processDate = AEDateForHillValleyEmployee(company, aeStatus).Value;

                AddInformationGiven(aeInformationGiven, processDate, pensionScheme != null ? pensionScheme.PensionReference : 0, empPens == null ? (DateTime?)null : empPens.JoinedScheme);
            }
        }

        #region Private Methods

        /// <summary>
        /// Ensures a pay record exists in memory only, then returns the last run's process date, or
        /// DateTime.MinValue when there is no history.
        /// </summary>
        internal DateTime GetLastProcessDate()
        {
            GetOrCreatePayValue(true);

            UpdateHistory uh = Navigation.UpdateLast();
            return (uh != null) ? uh.ProcessDate : DateTime.MinValue;
        }

        /// <summary>
        /// Only pensions without a leaving date and with a known scheme count. The loop stops at
        /// the first qualifying one, so both outputs are true whenever a qualifying scheme is
        /// found.
        /// </summary>
        internal void HasActivePension(out bool isInActivePension, out bool isInActiveQualifyingPension)
        {
            isInActivePension = false;
            isInActiveQualifyingPension = false;

            ICollection<EmployeePension> employeePensions = Navigation.Pensions();
            if (employeePensions != null)
            {
                foreach (EmployeePension employeePension in employeePensions.Where(p => (p.LeftScheme == null)))
                {
                    PensionScheme scheme = employeePension.Navigation.PensionScheme();
                    if (scheme != null)
                    {
                        isInActivePension = true;
                        if (scheme.QualifyingScheme)
                        {
                            isInActiveQualifyingPension = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the first Autoenrolment record logged inside the tax period that contains
        /// processDate, together with the pension linked to its scheme and logged date. The bounds
        /// start at DateTime.MaxValue and matter only when FindTaxPeriod succeeds.
        /// </summary>
        internal void RemoveAutoEnrolment(DateTime? processDate, DateTime startOfCurrentTaxYear)
        {
            if (!processDate.HasValue)
                return;

            AETaxPeriodCalculator taxPeriod = AETaxPeriodCalculator.GetInstance(startOfCurrentTaxYear);
            var startOfPRP = DateTime.MaxValue;
            var endOfPRP = DateTime.MaxValue;

            QualifyingEarningsPeriod qualifyingPeriod = PayFrequency();

            if (!taxPeriod.FindTaxPeriod(qualifyingPeriod, processDate.Value, ref startOfPRP, ref endOfPRP))
                return;

            // Find if we have any auto enrolments 
            // and if they've been enrolled in the same tax period
            // then delete everything to do with this auto enrolment. 
            ICollection<EmployeeAE> employeeAEs = Navigation.AutoenrolmentLoggedWithin(startOfPRP, EmployeeAutoEnrolmentType.Autoenrolment);
            if ((employeeAEs != null) && (employeeAEs.Count > 0))
            {
                EmployeeAE employeeAE = null;
                foreach (EmployeeAE e in employeeAEs)
                {
                    EmployeeAutoEnrolmentIdentifier empAeInd = e.TypedUID;
                    if (empAeInd != null && empAeInd.DateLogged >= startOfPRP && empAeInd.DateLogged <= endOfPRP)
                    {
                        employeeAE = e;
                        break;
                    }
                }
                if (employeeAE != null)
                {

                    if (employeeAE.TypedUID == null) return;
                    EmployeePension employeePension =
                        Navigation.EmployeePension(employeeAE.TypedUID.PensionScheme, employeeAE.TypedUID.DateLogged);
                    IUnitOfWork uow = State.UnitOfWork;
                    if (employeePension != null)
                        uow.Delete(employeePension);
                    uow.Delete(employeeAE);
                }

            }
        }

        /// <summary>
        /// Due within the company window after staging, or after the work start when staging is
        /// earlier. A general notice already present is deleted afterwards. Nothing happens without
        /// a staging date.
        /// </summary>
        internal void AddCompanyPostponementLetter(Company company)
        {
            var stagingDate = company.TPRStagingDate;
            DateTime? dateJoinedQualifyingSchemeOrAutoenrolledAndWorkerNotCeased = WorkStartDate;
            DateTime? nextStaging = company.GetFourOrSixWeekWindow(stagingDate);
            DateTime? nextWorkerStaging = company.GetFourOrSixWeekWindow(dateJoinedQualifyingSchemeOrAutoenrolledAndWorkerNotCeased);

            if (stagingDate.HasValue)
            {
                AEInformationGiven infoGiven = AEInformationGiven.CompanyPostponement;

                // When WorkStartDate is null the lifted comparison is false and the work-start
                // window is used; .Value throws if that window is null.
                AddInformationGivenIfNotExist(infoGiven, (stagingDate >= dateJoinedQualifyingSchemeOrAutoenrolledAndWorkerNotCeased) ? nextStaging.Value : nextWorkerStaging.Value, 0, null);

                if (Navigation.AEInformation(AEInformationGiven.GeneralNotice).Any())
                {
                    RemoveInformationGiven(AEInformationGiven.GeneralNotice);
                }
            }
        }

        /// <summary>
        /// Due within the company window after the first-eligible date. The cast throws when that
        /// window is null.
        /// </summary>
        internal void AddEnrolmentEligiblePostponementLetter(Company company)
        {
            AEInformationGiven infoGiven = AEInformationGiven.EligibleJobholderPostponement;
            DateTime date = (DateTime)company.GetFourOrSixWeekWindow(DateOnWhichWorkerFirstBecomesEligibleJobholder(company, company.CurrentProcessDate, company.EmployersDutyStartDate()));

            AddInformationGiven(infoGiven, date, 0, null);
        }

        /// <summary>
        /// With a staging date, the member must have joined strictly before it; a missing join date
        /// counts as not active. Without one, any current qualifying scheme counts.
        /// </summary>
        internal bool ActiveMemberOfQualifyingPensionSchemeStatus(DateTime? stagingDate = null)
        {
            EmployeePension employeePension = GetCurrentEmployeeQualifyingPensionScheme();

            if (employeePension == null)
                return false;

            if (stagingDate.HasValue)
                return
                    (employeePension.DateJoinedQualifyingPensionScheme.HasValue &&
                    employeePension.DateJoinedQualifyingPensionScheme < stagingDate);

            return (employeePension != null);
        }

        /// <summary>
        /// Takes the latest worker joining notice and returns the join date of the first pension in
        /// navigation order whose scheme matches the scheme on that notice. The result is null when
        /// there are no notices, no scheme on the notice or no match.
        /// </summary>
        internal DateTime? DateActiveMembershipOfAPensionSchemeToBeStartedFollowingWorkerJoiningNotice()
        {
            //See section AY of AE2018 matrix.
            ICollection<EmployerAENotice> employerAENotices = Navigation.WorkerNotices(AENoticeType.WorkerJoining);

            if (employerAENotices.Count == 0) return null;

            EmployerAENotice employerAENotice =
                employerAENotices.OrderBy(m => m.DateReceived).Last();

            foreach (EmployeePension employeePension in Navigation.Pensions())
            {
                EmployeePensionIdentifier empPenId = employeePension.TypedUID;

                if (employerAENotice.SchemeUsed.HasValue && empPenId.SchemeReference == employerAENotice.SchemeUsed.Value)
                    return empPenId.JoinedScheme;
            }
            return null;
        }

        /// <summary>
        /// Always returns true. processDate.Value throws when it is null.
        /// </summary>
        internal bool GetCurrentPayPeriodDates(DateTime? processDate, DateTime startOfCurrentYear, out DateTime? periodStart, out DateTime? periodEnd)
        {
            periodStart = null;
            periodEnd = null;

            AETaxPeriodCalculator taxPeriod = AETaxPeriodCalculator.GetInstance(startOfCurrentYear);

            DateTime startOfPRP;
            DateTime endOfPRP;

            GetStartAndEndTaxPeriodDates(taxPeriod, processDate.Value, out startOfPRP, out endOfPRP);
            periodStart = startOfPRP;
            periodEnd = endOfPRP;

            return true;
        }

        /// <summary>
        /// False when earnings do not exceed the trigger. Otherwise it collects the candidate
        /// dates, filters them to the pay reference period window, and returns true when the latest
        /// survivor is on or after the 22nd birthday and before the state pension date. The result
        /// is null when nothing survives.
        /// </summary>
        public virtual bool? EligibleJobholderStatus(Company company)
        {
            //See EPE in EJS 2018 matrix
            DateTime? processDate = company.CurrentProcessDate;
            DateTime? hybridEndDate = company.EndOfDbHybridTransitionalPeriod();

            if (EarningsAboveTheAutomaticEnrolmentTriggerInPRP(company, processDate) > 0)
            {
                DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency());
                DateTime employersDutyStartDate = company.EmployersDutyStartDate();
                DateTime employmentStart = (DateTime) WorkStartDate;
                DateTime? workEndDate = WorkEndDate;

                DateTime twentySecondDate = TwentySecondBirthday();
                DateTime? validPensionNoticeReceived = DateValidPensionNoticeReceived();

                DateTime? endOfHybridPeriodPlusOneDay =
                    hybridEndDate == null ? hybridEndDate : hybridEndDate.Value.AddDays(1);

                DateTime? postponementPeriodEndDate = EndDateForWorkerPostponement(processDate);
                DateTime? postponementPeriodEndDatePlusOneDay = postponementPeriodEndDate == null ? postponementPeriodEndDate : postponementPeriodEndDate.Value.AddDays(1);
                DateTime? ejPostponementPeriodEndDate = EndDateForEJPostponement(processDate);
                DateTime? ejPostponementPeriodEndDatePlusOneDay = ejPostponementPeriodEndDate == null
                                                                      ? ejPostponementPeriodEndDate
                                                                      : ejPostponementPeriodEndDate.Value.AddDays(1);

                DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
                var dateSptoPension = StatePensionDate();
                // The upper cap is the earliest of period end, state pension date and employment
                // end, so later candidates drop out.
                DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, dateSptoPension, workEndDate);
                List<DateTime?> sortedList = new List<DateTime?>
                                                 {
                                                     startOfPayReferencePeriod, employersDutyStartDate, employmentStart,
                                                     twentySecondDate,
                                                     validPensionNoticeReceived, endOfHybridPeriodPlusOneDay,
                                                     postponementPeriodEndDatePlusOneDay, ejPostponementPeriodEndDatePlusOneDay
                                                 };
                sortedList.RemoveAll(delegate(DateTime? dt)
                {
                    if (dt == null)
                        return true;
                    if ((dt < startOfPayReferencePeriod))
                        return true;
                    return (dtEarliestEnd != null) && (dt > dtEarliestEnd.Value);
                });

                // Re-adds the duty start after filtering, so a duty start inside the period stays
                // a candidate even when it falls after the state pension date or employment end
                // and was removed above.
                if (employersDutyStartDate >= startOfPayReferencePeriod && employersDutyStartDate <= endOfPayReferencePeriod)
                    sortedList.Add(employersDutyStartDate);

                sortedList.Sort();

                if (sortedList.Count == 0)
                    return null;

                // Last after Sort takes the latest surviving candidate.
                DateTime? earliestEJSItemDate = sortedList.Last();
                return ((earliestEJSItemDate >= twentySecondDate) && (earliestEJSItemDate < dateSptoPension));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects the candidate dates with the 75th birthday as a cap and takes the latest
        /// survivor. The result is false when both earnings figures are zero. Below the trigger,
        /// the survivor must lie between the 16th and 75th birthdays; above it, before the 22nd
        /// birthday or between the state pension date and the 75th. It is null when no candidate
        /// survives.
        /// </summary>
        internal bool? NonEligibleJobholderStatus(Company company)
        {
            DateTime? processDate = company.CurrentProcessDate;
            DateTime? hybridEndDate = company.EndOfDbHybridTransitionalPeriod();

            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime employersDutyStartDate = company.EmployersDutyStartDate();

            DateTime employmentStart = (DateTime) WorkStartDate;
            DateTime twentySecondDate = TwentySecondBirthday();
            DateTime sixteenthDate = SixteenthBirthday();
            DateTime statePensionDate = StatePensionDate();

            DateTime? validPensionNoticeReceived = DateValidPensionNoticeReceived();

            DateTime? endOfHybridPeriodPlusOneDay =
                hybridEndDate == null ? hybridEndDate : hybridEndDate.Value.AddDays(1);

            DateTime? postponementPeriodEndDate = EndDateForWorkerPostponement(processDate);
            DateTime? postponementPeriodEndDatePlusOneDay = postponementPeriodEndDate == null ? postponementPeriodEndDate : postponementPeriodEndDate.Value.AddDays(1);
            DateTime? ejPostponementPeriodEndDate = EndDateForEJPostponement(processDate);
            DateTime? ejPostponementPeriodEndDatePlusOneDay = ejPostponementPeriodEndDate == null
                                                                  ? ejPostponementPeriodEndDate
                                                                  : ejPostponementPeriodEndDate.Value.AddDays(1);

            DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, WorkEndDate, SeventyFifthBirthday());
            List<DateTime?> sortedList = new List<DateTime?>
                                             {
                                                 startOfPayReferencePeriod, employersDutyStartDate, employmentStart,
                                                 twentySecondDate, sixteenthDate, statePensionDate,
                                                 validPensionNoticeReceived, endOfHybridPeriodPlusOneDay,
                                                 postponementPeriodEndDatePlusOneDay, ejPostponementPeriodEndDatePlusOneDay
                                             };
            // RemoveAll keeps the sorted order, so sorting first still leaves the latest survivor
            // last.
            sortedList.Sort();
            sortedList.RemoveAll(delegate(DateTime? dt)
            {
                if (dt == null)
                    return true;
                if ((dt < startOfPayReferencePeriod))
                    return true;
                return (dtEarliestEnd != null) && (dt > dtEarliestEnd.Value);
            });

            if (sortedList.Count == 0)
                return null;

            DateTime? earliestBecomesNEJItemDate = sortedList.Last();

            double earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod = EarningsAboveTheAutomaticEnrolmentTriggerInPRP(
                company, processDate);

            double qualifyingEarningsPayableInPayReferencePeriod =
                QualifyingEarningsPayableInPayReferencePeriod(company);

            if (qualifyingEarningsPayableInPayReferencePeriod == 0 && earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod == 0)
                return false;

            if (earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod <= 0 && qualifyingEarningsPayableInPayReferencePeriod > 0)
            {
                if ((earliestBecomesNEJItemDate >= SixteenthBirthday() && earliestBecomesNEJItemDate < SeventyFifthBirthday()))
                    return true;
            }
            else if (earningsAboveTheAutomaticEnrolmentTriggerInPayReferencePeriod > 0)
            {
                if ((earliestBecomesNEJItemDate >= SixteenthBirthday()) && (earliestBecomesNEJItemDate < TwentySecondBirthday()))
                    return true;
                else if ((earliestBecomesNEJItemDate >= statePensionDate) && (earliestBecomesNEJItemDate < SeventyFifthBirthday()))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True when qualifying earnings are zero and any candidate date survives: on or after the
        /// period start and the 16th birthday, and not after the earliest of period end, employment
        /// end and 75th birthday.
        /// </summary>
        internal bool EntitledWorkerStatus(Company company)
        {
            //See DJF section of EJS 2018 matrix
            DateTime? processDate = company.CurrentProcessDate;
            DateTime? hybridEndDate = company.EndOfDbHybridTransitionalPeriod();
            if (QualifyingEarningsPayableInPayReferencePeriod(company) <= 0)
            {
                DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency());
                DateTime employersDutyStartDate = company.EmployersDutyStartDate();

                DateTime employmentStart = (DateTime) WorkStartDate;
                DateTime twentySecondDate = TwentySecondBirthday();
                DateTime sixteenthDate = SixteenthBirthday();

                DateTime? validPensionNoticeReceived = DateValidPensionNoticeReceived();

                DateTime? endOfHybridPeriodPlusOneDay =
                    hybridEndDate == null ? hybridEndDate : hybridEndDate.Value.AddDays(1);

                DateTime? postponementPeriodEndDate = EndDateForWorkerPostponement(processDate);
                DateTime? postponementPeriodEndDatePlusOneDay = postponementPeriodEndDate == null ? postponementPeriodEndDate : postponementPeriodEndDate.Value.AddDays(1);
                DateTime? ejPostponementPeriodEndDate = EndDateForEJPostponement(processDate);
                DateTime? ejPostponementPeriodEndDatePlusOneDay = ejPostponementPeriodEndDate == null
                                                                      ? ejPostponementPeriodEndDate
                                                                      : ejPostponementPeriodEndDate.Value.AddDays(1);

                DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
                DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, WorkEndDate, SeventyFifthBirthday());
                List<DateTime?> sortedList = new List<DateTime?>
                                                 {
                                                     startOfPayReferencePeriod, employersDutyStartDate, employmentStart,
                                                     twentySecondDate, sixteenthDate,
                                                     validPensionNoticeReceived, endOfHybridPeriodPlusOneDay,
                                                     postponementPeriodEndDatePlusOneDay,
                                                     ejPostponementPeriodEndDatePlusOneDay
                                                 };
                sortedList.RemoveAll(delegate(DateTime? dt)
                {
                    if (dt == null)
                        return true;
                    if ((dt < startOfPayReferencePeriod))
                        return true;
                    return ((dtEarliestEnd != null) && (dt > dtEarliestEnd.Value)) || (dt < sixteenthDate) ||
                           (dt > SeventyFifthBirthday());
                });

                if (sortedList.Count > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when any pension is an active qualifying scheme on the given date, checking from
        /// the end of the collection.
        /// </summary>
        public bool InAQualifyingPensionScheme(DateTime date)
        {
            ICollection<EmployeePension> employeePensions = Navigation.Pensions();

            return employeePensions.Reverse().FirstOrDefault(employeePension => employeePension.IsActiveQualifyingScheme(date)) != null;
        }

        /// <summary>
        /// Finds the latest expiry among postponements of the type that expire on or after the
        /// start of the current pay reference period. Postponements without an expiry are skipped.
        /// The result is null when none qualify; processDate must have a value.
        /// </summary>
        private DateTime? EndDateForPostponement(DateTime? processDate, AEPostponementType postponementType)
        {
            ICollection<EmployeePostponement> employeePostponements =
                Navigation.PostponementsExpireOnOrAfter(postponementType,
                                                        AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value,
                                                                                                       PayFrequency()));
            if (employeePostponements.Count == 0) return null;

            DateTime? latestEndDateTime = null;
            foreach (EmployeePostponement employeePostponement in employeePostponements)
            {
                if (employeePostponement.PostponementExpiry != null)
                {
                    if (latestEndDateTime == null)
                       latestEndDateTime = employeePostponement.PostponementExpiry;
                    else if (latestEndDateTime.Value < (DateTime)(employeePostponement.PostponementExpiry))
                        latestEndDateTime = employeePostponement.PostponementExpiry;
                }
            }
            return latestEndDateTime;
        }

        /// <summary>
        /// NEJ and EJ both map to Jobholder, EntitledWorker keeps its meaning, and every other
        /// status becomes Other.
        /// </summary>
        private WorkerStatus GetWorkerStatus(JobHolderStatus jhStatus)
        {
            return (jhStatus == JobHolderStatus.NEJ || jhStatus == JobHolderStatus.EJ)
                       ? WorkerStatus.Jobholder
                       : ((jhStatus == JobHolderStatus.EntitledWorker) ? WorkerStatus.EntitledWorker : WorkerStatus.Other);
        }

        private DateTime? GetEmployeeAEInformationGivenDate(AEInformationGiven aeType)
        {
            ICollection<EmployeeAEInformationGiven> jhInfoGiven = Navigation.AEInformation(aeType);
            // OrderBy then Last returns the latest DateGiven. The result is null when no record of
            // that type exists.
            return jhInfoGiven.Any() ? jhInfoGiven.OrderBy(m => m.DateGiven).Last().DateGiven : (DateTime?)null;
        }

        /// <summary>
        /// Returns the start of the first postponement, in navigation order, that begins inside the
        /// tax period containing processDate. The result is null without a date or a match.
        /// </summary>
        private DateTime? GetCurrentPostponementStartDate(DateTime? processDate, DateTime startOfCurrentTaxYear)
        {
            AETaxPeriodCalculator taxPeriod = AETaxPeriodCalculator.GetInstance(startOfCurrentTaxYear);

            DateTime startOfPRP = DateTime.MinValue;
            DateTime endOfPRP = DateTime.MinValue;

            QualifyingEarningsPeriod qualifyingPeriod = PayFrequency();

            if (processDate.HasValue && taxPeriod.FindTaxPeriod(qualifyingPeriod, (DateTime)processDate, ref startOfPRP,
                                                                ref endOfPRP))
            {
                ICollection<EmployeePostponement> employeePostponements = Navigation.Postponements();
                if (employeePostponements != null && employeePostponements.Count > 0)
                {
                    foreach (EmployeePostponement employeePostponement in employeePostponements)
                    {
                        EmployeeAEPostponementIdentifier empPens = employeePostponement.TypedUID;
                        if (empPens.PostponementStart >= startOfPRP && empPens.PostponementStart <= endOfPRP)
                            return empPens.PostponementStart;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes every postponement starting inside the tax period of the current process date.
        /// Matches are gathered first and deleted afterwards, so no deletion happens while the
        /// navigation collection is being enumerated.
        /// </summary>
        private void RemovePostponements(Company company)
        {
            AETaxPeriodCalculator taxPeriod = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());

            var startOfPRP = DateTime.MinValue;
            var endOfPRP = DateTime.MinValue;

            QualifyingEarningsPeriod qualifyingPeriod = PayFrequency();

            if (company.CurrentProcessDate != null && taxPeriod.FindTaxPeriod(qualifyingPeriod, (DateTime)company.CurrentProcessDate, ref startOfPRP,
                                                                              ref endOfPRP))
            {
                // Find if we have any prostponements 
                //and if they've been added in the same tax period
                //then delete everything to do with this postponement. 

                ICollection<EmployeePostponement> employeePostponements = Navigation.Postponements();
                List<EmployeePostponement> empPostPos = new List<EmployeePostponement>();
                if (employeePostponements != null && employeePostponements.Count > 0)
                {
                    foreach (EmployeePostponement employeePostponement in employeePostponements)
                    {
                        EmployeeAEPostponementIdentifier empPens = employeePostponement.TypedUID;
                        if (empPens.PostponementStart >= startOfPRP && empPens.PostponementStart <= endOfPRP)
                            empPostPos.Add(employeePostponement);
                    }
                }

                if (empPostPos.Count > 0)
                {
                    foreach (EmployeePostponement employeePostponement in empPostPos)
                    {
                        State.UnitOfWork.Delete(employeePostponement);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a record only when none of that type exists yet. Re-enrolment dates instead check
        /// for any record due later than two years before today, so a new cycle can be recorded
        /// once the last due date is more than two years old.
        /// </summary>
        private void AddInformationGivenIfNotExist(AEInformationGiven noticeGiven, DateTime dueDate, int pensionReference, DateTime? schemeStartDate)
        {
            ICollection<EmployeeAEInformationGiven> empInfo = Navigation.AEInformation(noticeGiven);

            if (noticeGiven == AEInformationGiven.ReenrolmentDate)
            {
                if (empInfo.Any(n => n.DateDue > DateTime.Today.AddYears(-2)))
                    return;
            }
            else
            {
                if (empInfo.Any())
                    return;
            }

            EmployeeAEInformationGiven employeeAEInformationGiven =
                new EmployeeAEInformationGiven(State)
                {
                    UID =
                        new EmployeeAEInformationGivenIdentifier
                            ()
                        {
                            Reference = _uid.Reference
                        },
                    InformationType = noticeGiven,
                    DateDue = dueDate,
                    SchemeUsed = pensionReference,
                    SchemeStartDate = schemeStartDate,
                    SentByUsername = ""
                };
            State.UnitOfWork.Add(employeeAEInformationGiven);
        }

        /// <summary>
        /// Skips only when navigation already has a record of that type for the same due date, so
        /// several records with different due dates can coexist.
        /// </summary>
        private void AddInformationGiven(AEInformationGiven noticeGiven, DateTime dueDate, int pensionReference, DateTime? schemeStartDate)
        {
            if (Navigation.AEInformation(noticeGiven, dueDate).Any())
                return;

            EmployeeAEInformationGiven employeeAEInformationGiven = new EmployeeAEInformationGiven(State)
            {
                UID =
                    new EmployeeAEInformationGivenIdentifier
                        ()
                    {
                        Reference = _uid.Reference
                    },
                InformationType = noticeGiven,
                DateDue = dueDate,
                SchemeUsed = pensionReference,
                SchemeStartDate = schemeStartDate,
                SentByUsername = ""
            };
            State.UnitOfWork.Add(employeeAEInformationGiven);
        }

        /// <summary>
        /// Picks the last non-opt-out enrolment record. The result is true when the specification
        /// finds no opt-out record from that record's logged date onward. The record is returned
        /// through empAeIn even when the result is false.
        /// </summary>
        private bool OptedInOrAutoEnrolledWithoutOptingOut(out EmployeeAE empAeIn)
        {
            ICollection<EmployeeAE> employeeEAs = Navigation.Autoenrolments();
            empAeIn = employeeEAs.WhereSpecification(new EmployeeAutoEnrolmentSpecification().ExceptingAutoEnrolmentType(EmployeeAutoEnrolmentType.OptoutAutoenrolment)).LastOrDefault();
            return empAeIn != null && employeeEAs
                .WhereSpecification(new EmployeeAutoEnrolmentSpecification().WithEarliestQuery(empAeIn.TypedUID.DateLogged)
                    .WithAutoEnrolmentType(EmployeeAutoEnrolmentType.OptoutAutoenrolment)).FirstOrDefault() == null;
        }

        /// <summary>
        /// Chooses the start date with the same order as PostponeEmployee: TPR staging for workers,
        /// then the automatic enrolment date, the current-period eligible-jobholder postponement
        /// start, staging, and finally the current process date. The result is null only without a
        /// current process date.
        /// </summary>
        private DateTime? GetPostponementFromDate(AEPostponementType postponementType, IAutoEnrolmentSettings settings, Company company)
        {
            var startOfCurrentTaxYear = company.StartOfCurrentTaxYear();
            DateTime? currentProcessDate = company.CurrentProcessDate;
            if (currentProcessDate == null)
                return null;
            var processDate = (DateTime)currentProcessDate;
            DateTime? currentPostponementStart = GetCurrentPostponementStartDate(currentProcessDate, startOfCurrentTaxYear);
            DateTime? aeDate = AutomaticEnrolmentDate(company);

            if (postponementType == AEPostponementType.Worker && settings.TPRStagingDate != null)
                processDate = (DateTime)settings.TPRStagingDate;
            else
            {
                if (aeDate != null)
                    processDate = (DateTime)aeDate;
                else if (postponementType == AEPostponementType.EligibleJobholder && currentPostponementStart != null)
                    processDate = (DateTime)currentPostponementStart;
                else if (settings.TPRStagingDate != null)
                    processDate = (DateTime)settings.TPRStagingDate;
            }

            return processDate;
        }

        /// <summary>
        /// Returns the first Autoenrolment record's logged date when one exists. An OptedOut status
        /// gives the start of the current pay reference period. Otherwise the date comes from
        /// EarliestAEDateForHillValleyEmployee. The cast throws without a current process date.
        /// </summary>
        private DateTime? AEDateForHillValleyEmployee(Company company, AutoEnrolmentStatus aeStatus)
        {
            //See QW section in new EJS 2018 matrix. 
            DateTime processDate = (DateTime)company.CurrentProcessDate;
            var startOfCurrentTaxYear = company.StartOfCurrentTaxYear();
            EmployeeAE optIn = Navigation.Autoenrolments(EmployeeAutoEnrolmentType.Autoenrolment).FirstOrDefault();
            if (optIn != null)
                return optIn.TypedUID.DateLogged;
            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate, PayFrequency()
);
            DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate, PayFrequency());
            DateTime? dateLeftPreviousScheme = DateLeftPreviousQualifyingScheme();
            if (dateLeftPreviousScheme.HasValue)
                dateLeftPreviousScheme = dateLeftPreviousScheme.Value.AddDays(1);
            DateTime date = startOfPayReferencePeriod;

            if (aeStatus == AutoEnrolmentStatus.OptedOut)
                return date;

            return EarliestAEDateForHillValleyEmployee(company, processDate, company.EmployersDutyStartDate());
        }

        /// <summary>
        /// Sorts period start, duty start, work start and 22nd birthday, and returns the latest one
        /// that is in the period, on or after the 22nd birthday and before the state pension date.
        /// This requires the earliest of period end, state pension date and employment end to be on
        /// or after the 22nd birthday.
        /// </summary>
        private DateTime? EarliestAEDateForHillValleyEmployee(Company company, DateTime? processDate, DateTime employersDutyStartDate)
        {
            DateTime startOfPayReferencePeriod = AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime endOfPayReferencePeriod = AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, PayFrequency());
            DateTime employmentStart = (DateTime) WorkStartDate;
            DateTime twentySecondDate = DateOfBirth.Value.AddYears(22);
            DateTime? spaDate = StatePensionDate();
            DateTime? dtEarliestEnd = AEDateCalculator.EarliestOf(endOfPayReferencePeriod, spaDate, WorkEndDate);
            List<DateTime?> sortedList =
                new List<DateTime?>
                                                               {
                                                                   startOfPayReferencePeriod, employersDutyStartDate,
                                                                   employmentStart, twentySecondDate
                                                               };
            sortedList.Sort();
            return (sortedList.DefaultIfEmpty(null)).LastOrDefault(
                a =>
                (a >= startOfPayReferencePeriod) && (dtEarliestEnd != null) && (dtEarliestEnd >= twentySecondDate) &&
                (a >= twentySecondDate) && (spaDate != null) && (a < spaDate));
        }

        /// <summary>
        /// True when an automatic enrolment date exists and falls inside the pay reference period
        /// of the current process date, both ends inclusive.
        /// </summary>
        private bool WithinAEWindow(Company company, QualifyingEarningsPeriod qualifyingEarningsPeriod)
        {
            DateTime? automaticEnrolmentDate = AutomaticEnrolmentDate(company);
            DateTime? processDate = company.CurrentProcessDate;
            return ((automaticEnrolmentDate != null) &&
                    (((automaticEnrolmentDate >= AEDateCalculator.StartDateOfPayReferencePeriod(processDate.Value, qualifyingEarningsPeriod)) &&
                      (automaticEnrolmentDate <= AEDateCalculator.EndDateOfPayReferencePeriod(processDate.Value, qualifyingEarningsPeriod)))));
        }

        /// <summary>
        /// Exposes the base typed identifier through the interface's SDK EmployeeIdentifier type.
        /// </summary>
        SDK.DomainServices.EmployeeIdentifier IEmployee.TypedUID { get { return base.TypedUID; } }
        #endregion
    }
}

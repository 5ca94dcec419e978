/*
 * Holds an employee's auto-enrolment assessment: pay, pension, opt-in/out, postponement and
 * contact values as settable properties, plus logic that works out what changed in a pay reference
 * period. HasEmployeeChanged reads DateOfBirth, the Navigation proxy, the latest update history
 * entry and the company's calculation band. It combines ChangeReason flags and stores them in
 * ChangedThisPeriod. It gets the current pay record through GetOrCreatePayValue, which caches it
 * in a private field on first use. Because Clone is a memberwise copy, clones share that cache.
 * Navigation must be set before HasEmployeeChanged runs.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Projections
{
    [EntityDefinition("AE_EmployeeAssessment")]
    public class EmployeeAssessment : SDK.DomainServices.Projections.BaseProjectedDomainEntity<SDK.DomainServices.EmployeeIdentifier>, IEmployeeAssessment
    {
        /// <summary>
        /// Cached pay record; null until GetOrCreatePayValue first runs, after which the same
        /// object is returned and never refetched.
        /// </summary>
        private EmployeeAEPay _employeeAEPay;
        /// <summary>
        /// Backing field for Parent, starting as a fresh CompanyIdentifier so Parent is non-null
        /// before any assignment.
        /// </summary>
        private SDK.DomainServices.CompanyIdentifier _parent = new SDK.DomainServices.CompanyIdentifier();
        public EmployeeAssessment(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        public override Type EntityType => typeof(SDK.DomainServices.EmployeeEntity);

        /// <summary>
        /// A shallow copy: the copy shares State, Navigation and the cached pay value.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        public SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return _parent; }
            // The setter casts, so assigning an IParentIdentifier that is not a CompanyIdentifier
            // throws InvalidCastException; null passes the cast.
            set { _parent = (SDK.DomainServices.CompanyIdentifier)value; }
        }

        /// <summary>
        /// Always false, whatever Parent holds.
        /// </summary>
        public bool HasParent { get { return false; } }

        public Type IdentityType { get; set; }

        /// <summary>
        /// Fixed to CompanyIdentifier, matching the cast in the Parent setter.
        /// </summary>
        public Type ParentIdentityType { get { return typeof(SDK.DomainServices.CompanyIdentifier); } }

        public Interfaces.DataProxies.Navigation.IEmployeeNavigation Navigation { get; set; }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string Title { get; set; }

        public string Initials { get; set; }

        public SDK.DomainServices.Interfaces.Gender Gender { get; set; }

        public SDK.DomainServices.Interfaces.NICategory NICategory { get; set; }

        public string TaxCode { get; set; }

        public string NINumber { get; set; }

        public string Group { get; set; }

        public string WorksNumber { get; set; }

        public string PayrollId { get; set; }

        public SDK.DomainServices.Interfaces.EmployeePaymentPeriod PaymentPeriod { get; set; }

        public QualifyingEarningsPeriod PayFrequency { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public int Reference { get; set; }

        public SDK.CrossCutting.IIdentifier Department { get; set; }

        public SDK.CrossCutting.IIdentifier CostCentre { get; set; }

        public string DepartmentDescription { get; set; }

        public string CostCentreDescription { get; set; }

        public SDK.DomainServices.Interfaces.JobHolderStatus AEType { get; set; }

        public SDK.DomainServices.Interfaces.AutoEnrolmentStatus AEStatus { get; set; }

        public PensionScheme PensionScheme { get; set; }

        public double? PensionEmployeeContribution { get; set; }

        public double? PensionEmployerContribution { get; set; }

        public SDK.DomainServices.Interfaces.PensionContributionType PensionEmployeeContributionType { get; set; }

        public SDK.DomainServices.Interfaces.PensionContributionType PensionEmployerContributionType { get; set; }

        public double? PensionEmployeeAmount { get; set; }

        public double? PensionEmployerAmount { get; set; }

        public double? MaximumRefund { get; set; }

        public double? EmployerRefund { get; set; }

        public double? Refund { get; set; }

        public double? Deferred { get; set; }

        public double? PensionTotal { get; set; }

        public SDK.DomainServices.Interfaces.ChangeReason ChangedThisPeriod { get; set; }

        public bool Alerts { get; set; }

        public bool NonUKWorker { get; set; }

        public SDK.DomainServices.Interfaces.EmployeeDisableReason EmployeeDisable { get; set; }

        public DateTime? LastProcessedDate { get; set; }

        public DateTime? WorkStartDate { get; set; }

        public DateTime? WorkEndDate { get; set; }

        public SDK.DomainServices.Interfaces.PayStatus PayStatus { get; set; }

        public EmployeeValidationDescription ValidationDescription { get; set; }

        public bool HasOptedInInPrevious12Months { get; set; }

        public DateTime? OptInRequestReceived { get; set; }

        public string OptInAttachmentPath { get; set; }

        public bool CanOptIn { get; set; }

        public DateTime? OptOutRequestReceived { get; set; }

        public string OptOutAttachmentPath { get; set; }

        public bool OptOutRefundFromEmployer { get; set; }

        public bool OptOutRefundFromProvider { get; set; }

        public double? OptOutRefund { get; set; }

        public bool CanOptOut { get; set; }

        public bool CanLeave { get; set; }

        public bool CanPostpone { get; set; }

        public DateTime? EnrolmentDate { get; set; }

        public DateTime? PostponementEnd { get; set; }

        public SDK.DomainServices.Interfaces.ChangeReason PostponementReason { get; set; }

        public string PostponementReasonDetail { get; set; }

        public double PostponementAverageGross { get; set; }

        public double PostponementLastPeriodGross { get; set; }

        public double PostponementThisPeriodGross { get; set; }

        public virtual string AddressLine1 { get; set; }

        public virtual string AddressLine2 { get; set; }

        public virtual string AddressLine3 { get; set; }

        public virtual string AddressLine4 { get; set; }

        public virtual string AddressLine5 { get; set; }

        public virtual string PostCode { get; set; }

        public virtual string Country { get; set; }

        public bool EmailSetup { get; set; }

        public virtual string WorkEmail { get; set; }

        public virtual string PersonalEmail { get; set; }

        public SDK.DomainServices.Interfaces.ExclusionReason EnrolmentExclusionReason { get; set; }

        /// <summary>
        /// An iterator holding only yield break, so every call returns an empty sequence and
        /// reports no validation results for any context.
        /// </summary>
        public IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            yield break;
        }

        public override int GetHashCode()
        {
            // Seeded with 37; only these six properties feed the hash, so assessments that differ
            // only in pay, pension or date values hash alike.
            var hash = 37;
            SDK.DomainServices.Entity.Hash(ref hash, Surname);
            SDK.DomainServices.Entity.Hash(ref hash, Forename);
            SDK.DomainServices.Entity.Hash(ref hash, Title);
            SDK.DomainServices.Entity.Hash(ref hash, Initials);
            SDK.DomainServices.Entity.Hash(ref hash, Gender);
            SDK.DomainServices.Entity.Hash(ref hash, EnrolmentExclusionReason);
            return hash;
        }

        /// <summary>
        /// Builds a ChangeReason flag set for the period from startOfPayRefPeriod to
        /// endOfPayRefPeriod and stores it in ChangedThisPeriod; flags combine with |=, so several
        /// can be set at once. DateOfBirth must have a value, since .Value throws otherwise. The
        /// earnings check sets EmployeeEarningChange only when the last history entry's
        /// QualifyingEarnings is non-zero and at or below the company trigger for PaymentPeriod on
        /// currentProcessDate, and this period's QualifyingEarningsForAssessment is above it:
        /// previous 800, trigger 833, current 900 sets it, while a previous value of 0 never does.
        /// </summary>
        public void HasEmployeeChanged(Company company, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, DateTime currentProcessDate)
        {
            // NoChange is what ChangedThisPeriod receives when none of the checks below adds a
            // flag.
            var changedReason = SDK.DomainServices.Interfaces.ChangeReason.NoChange;

            //#1 - has employee turned 22 during this assessment
            var ageAt22 = DateOfBirth.Value.AddYears(22);
            // Both bounds are inclusive, so a 22nd birthday on the first or last day of the period
            // still sets ReachedAge22; AddYears on a 29 February birth date lands on 28 February
            // in a non-leap year.
            if (startOfPayRefPeriod <= ageAt22 && endOfPayRefPeriod >= ageAt22)
                changedReason |= SDK.DomainServices.Interfaces.ChangeReason.ReachedAge22;

            //#2 - are there any postponements in this assessment that need handling
            var postponements = Navigation.PostponementsWithinRange(startOfPayRefPeriod, endOfPayRefPeriod);

            // A null result is treated like an empty list and leaves PostponementDue unset.
            if (postponements != null && postponements.Count > 0)
                changedReason |= SDK.DomainServices.Interfaces.ChangeReason.PostponementDue;

            //#3 - changes from previous update history
            var updateHistoryEntry = Navigation.UpdateLast();
            // Fetched before the branch so the no-history path and the history-comparison path
            // both use the same cached pay record.
            var thisPayValue = GetOrCreatePayValue();

            // With no update history entry there is nothing to compare against, so the checks here
            // use period dates and the current enrolment status alone.
            if (updateHistoryEntry == null)
            {
                // Each call passes the day before a period start to the calculator with
                // PayFrequency; the second call repeats this from the first result, so
                // startOfAssessmentDateMinusOne is derived two steps back from
                // startOfPayRefPeriod.
                var startOfAssessmentDate = Calculation.AEDateCalculator.StartDateOfPayReferencePeriod(startOfPayRefPeriod.AddDays(-1), PayFrequency);
                var startOfAssessmentDateMinusOne = Calculation.AEDateCalculator.StartDateOfPayReferencePeriod(startOfAssessmentDate.AddDays(-1), PayFrequency);

                //new starters
                if (WorkStartDate.HasValue)
                {
                    // The new-starter window is inclusive at both ends, from
                    // startOfAssessmentDateMinusOne to endOfPayRefPeriod.
                    if (WorkStartDate.Value >= startOfAssessmentDateMinusOne && WorkStartDate.Value <= endOfPayRefPeriod)
                        changedReason |= SDK.DomainServices.Interfaces.ChangeReason.NewStarter_Monthly;
                }

                //new jobholder, enrolled (basic, opt in or opt out)
                if (thisPayValue != null && Calculation.EnrolmentStatusHelper.IsEmployeeEnrolled(thisPayValue.AutoEnrolmentStatus))
                    changedReason |= SDK.DomainServices.Interfaces.ChangeReason.EmployeeConvertedToJobholder;
            }
            else if (thisPayValue != null)
            {
                //jobholder status change
                if (thisPayValue.JobHolderStatus != updateHistoryEntry.JobHolderStatus)
                    changedReason |= SDK.DomainServices.Interfaces.ChangeReason.EmployeeStatusChange;

                //high and low earners - moved from optout/not jobholder to enrolled
                if (Calculation.EnrolmentStatusHelper.IsEmployeeEnrolled(thisPayValue.AutoEnrolmentStatus)
                    && !Calculation.EnrolmentStatusHelper.IsEmployeeEnrolled(updateHistoryEntry.AutoEnrolmentStatus))
                {
                    // Reached only when EnrolmentStatusHelper sees a move from not enrolled to
                    // enrolled. BasicEnrollment sets EmployeeConvertedToJobholder, and
                    // InductionPeriod sets NoLongerLowEarner if the helper counts it as enrolled.
                    // Any other enrolled status adds no flag here.
                    if (thisPayValue.AutoEnrolmentStatus == SDK.DomainServices.Interfaces.AutoEnrolmentStatus.BasicEnrollment)
                        changedReason |= SDK.DomainServices.Interfaces.ChangeReason.EmployeeConvertedToJobholder;

                    if (thisPayValue.AutoEnrolmentStatus == SDK.DomainServices.Interfaces.AutoEnrolmentStatus.InductionPeriod)
                        changedReason |= SDK.DomainServices.Interfaces.ChangeReason.NoLongerLowEarner;
                }

                //get the trigger threshold for the current processing date
                var aeThreshold = company.Navigation.CalculationBand(currentProcessDate)
                    .GetEarningsTriggerForAutomaticEnrolment(PaymentPeriod);

                //employee earnings change - moved from below to above the trigger
                if (updateHistoryEntry.QualifyingEarnings != 0 && updateHistoryEntry.QualifyingEarnings <= aeThreshold && thisPayValue.QualifyingEarningsForAssessment > aeThreshold)
                    changedReason |= SDK.DomainServices.Interfaces.ChangeReason.EmployeeEarningChange;
            }

            // Replaces, rather than merges with, any value already in ChangedThisPeriod.
            ChangedThisPeriod = changedReason;
        }

        /// <summary>
        /// Returns the cached pay record, loading it from Navigation.AePay on the first call. When
        /// that returns null, a new EmployeeAEPay on the same State is built, and both its own
        /// identifier and its parent identifier take this employee's reference. The new record is
        /// held only in the cache; nothing in this method saves it.
        /// </summary>
        public EmployeeAEPay GetOrCreatePayValue()
        {
            if (_employeeAEPay == null)
            {
                _employeeAEPay = Navigation.AePay();
                //this is a new employee
                if (_employeeAEPay == null)
                {
                    _employeeAEPay = new EmployeeAEPay(State) { Parent = new SDK.DomainServices.EmployeeIdentifier() };
                    _employeeAEPay.TypedUID.Reference = _uid.Reference;
                    ((SDK.DomainServices.EmployeeIdentifier)_employeeAEPay.Parent).Reference = _uid.Reference;
                }
            }
            return _employeeAEPay;
        }
    }
}

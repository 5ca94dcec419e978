using System;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Common fields on eligible/non eligible employee
    /// </summary>
    public interface IEmployeeCore
    {
        /// <summary>
        /// Gets the employee's date of start of employment.
        /// </summary>
        /// <value>
        /// The date of start of employment.
        /// </value>
        /// <remarks>Term and Condition.xml definition EmpStartDate V0004</remarks>
        DateTime StartDateOfEmployment { get; }

        /// <summary>
        /// Gets the date of birth.
        /// </summary>
        /// <value>
        /// The date of birth.
        /// </value>
        /// <remarks>Term and Condition.xml definition DOB V0014</remarks>
        DateTime DateOfBirth { get; }

        /// <summary>
        /// Gets a value indicating whether the employee an active member of qualifying pension scheme currently
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is active member of qualifying pension scheme; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>Term and Condition.xml definition Active V0096</remarks>
        bool ActiveMemberOfQualifyingPensionSchemeStatus { get; }

        /// <summary>
        /// Gets the date which the job holder is considered to have joined a qualifying pension scheme, where they are also an active member
        /// </summary>
        /// <value>
        /// The date joined a qualifying pension scheme.
        /// </value>
        /// <remarks>Term and Condition.xml definition ActiveMemberQPSJoined V0012</remarks>
        DateTime? DateQualifyingPensionSchemeJoined { get; }

        /// <summary>
        /// Gets a value indicating whether worker is subject to a postponement period [W21].
        /// </summary>
        bool WorkerSubjectToPostponementPeriodFlag { get; }

        /// <summary>
        /// Gets the end date for worker current postponement period [POST103].
        /// </summary>
        DateTime? EndDateForWorPostponeFlag { get; }

        /// <summary>
        /// Gets a value indicating whether Eligible Jobholder to be subject to a postponement period [EJ24].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [eligible jobholder to be subject to postponement period flag]; otherwise, <c>false</c>.
        /// </value>
        bool EligibleJobholderToBeSubjectToPostponementPeriodFlag { get; }

        /// <summary>
        /// Gets the end date for eligible jobholder current postponement period [POST102].
        /// </summary>
        /// <value>
        /// The end date for eligible jobholder postpone flag.
        /// </value>
        DateTime? EndDateForEJPostponeFlag { get; }

        /// <summary>
        /// Gets a value indicating whether contract based hybrid transitional period applies to the worker [V902].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [contract based hybrid transitional period applies to worker]; otherwise, <c>false</c>.
        /// </value>
        bool DBHybridTransitionalPeriodAppliesToWorker { get; }

        /// <summary>
        /// Gets the date on which the valid opt-out notice was given by the job holder to the employer [OO40].
        /// </summary>
        /// <value>
        /// The date a valid opt out notice was given to the employer.
        /// </value>
        DateTime? DateValidOptOutNoticeGivenToEmployer { get; }

        /// <summary>
        /// Gets the date on which the ActiveMember Voluntorily Terminated.
        /// </summary>
        /// <value>
        /// The date on which the ActiveMember voluntorily terminated.
        /// </value>
        DateTime? DateQualifyingPensionSchemeActiveMembershipVoluntarilyTerminatedByWorker { get; }

        /// <summary>
        /// Gets the date on which the worker informs the
        /// employer that they want to join a pension scheme, after becoming
        /// entitled to join one of the employer's pension schemes following their joining notice.
        /// </summary>
        /// <value>
        /// The date Joining Notice Received
        /// </value>
        /// <remarks>Not used</remarks>
        DateTime? DateActiveMembershipOfAPensionSchemeToBeStartedFollowingWorkerJoiningNotice { get; }

        /// <summary>
        /// Gets the date of left employment [W12].
        /// </summary>
        /// <value>
        /// The date left employment.
        /// </value>
        DateTime? EndDateOfEmployment { get; }

        /// <summary>
        /// Gets the date of valid worker pension notice received [W25] and [EJ28].
        /// </summary>
        /// <value>
        /// The date a valid pension notice was received from the job holder.
        /// </value>
        DateTime? DateValidPensionNoticeReceived { get; }

        /// <summary>
        /// Gets worker status as at date on which the most recent valid worker pension notice given to their employer [V2102].
        /// </summary>
        /// <value>
        /// The worker status at date pension notice received.
        /// </value>
        WorkerStatus? WorkerStatusAtDatePensionNoticeReceived { get; }

        /// <summary>Gets a value indicating whether is EJ status at deferral date.</summary>
        /// <value>The EJ status at deferral date.</value>
        bool? EJStatusAtDeferralDate { get; }

        /// <summary>
        /// Gets or sets the date on which worker first becomes an eligible jobholder.
        /// </summary>
        /// <value>
        /// The date on which worker first becomes an eligible jobholder.
        /// </value>
        DateTime? DateOnWhichWorkerFirstBecomesEligibleJobholder { get; set; }

        /// <summary>
        /// Gets the date on which worker first becomes an entitled worker.
        /// </summary>
        DateTime? DateWorkerFirstBecomesEntitledWorker { get; set; }

        /// <summary>
        /// Gets or sets the date on which worker first becomes non eligible jobholder.
        /// </summary>
        /// <value>
        /// The date on which worker first becomes non eligible jobholder.
        /// </value>
        DateTime? DateWorkerFirstBecomesNonEligibleJobholder { get; set; }

        /// <summary>
        /// Gets or sets the automatic enrolment date.
        /// </summary>
        /// <value>
        /// The automatic enrolment date.
        /// </value>
        DateTime? AutomaticEnrolmentDate { get; set; }

        /// <summary>
        /// Gets or sets the date in which opt-in enrolment date can first apply.
        /// </summary>
        /// <value>
        /// The date in which opt-in enrolment date can first apply.
        /// </value>
        DateTime? DateInWhichOptinEnrolmentDateCanFirstApply { get; set; }

        /// <summary>
        /// Gets or sets the date on which worker first regains eligible jobholder status after being ineligible at previous postponement period.
        /// </summary>
        /// <value>
        /// The date worker restored ej status.
        /// </value>
        DateTime? DateWorkerFirstRegainsEligibleJobholderStatusAfterBeingIneligibleAtPreviousPostponementPeriod { get; set; }

        /// <summary>
        /// Gets the start date of pay reference period.
        /// </summary>
        /// <value>
        /// The start date of pay reference period.
        /// </value>
        DateTime? StartDateOfPayReferencePeriod { get; }

        /// <summary>
        /// Gets the end date of pay reference period.
        /// </summary>
        /// <value>
        /// The end date of pay reference period.
        /// </value>
        DateTime? EndDateOfPayReferencePeriod { get; }
    }
}

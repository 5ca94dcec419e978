/*
 * Assesses employees for pension auto enrolment: it sets an employee's enrolment status, joins
 * them to the company's default scheme, postpones them, moves pension start dates, adds or removes
 * correspondence, builds status text and maintains enrolment records. Every change is queued on
 * State.UnitOfWork through Add, Delete or Update, and pension, postponement and auto enrolment
 * work goes to services fetched from ServiceLocator. GetAutoEnrolmentStatus may call
 * AutoEnrolEmployee and passes back newlyEnrolled and enrolledScheme, which are exactly the inputs
 * DetermineIfRequiresCorrespondenceOnAssess takes. Several methods take a status or flag by ref,
 * so the value the caller passes in can decide which branch applies.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using EmployeeNavigation = Autoenrolment.DomainServices.Navigation.EmployeeNavigation;
using CompanyNavigation = Autoenrolment.DomainServices.Navigation.CompanyNavigation;
using EmployeePensionNavigation = Autoenrolment.DomainServices.Navigation.EmployeePensionNavigation;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Auto Enrolment related functionality for the assessment of employees.
    /// </summary>
    public class AssessmentService : BaseDomainService, Interfaces.IAssessmentService
    {
        /// <summary>
        /// Is the employee disabled.
        /// </summary>
        /// <param name="employee">The employee who is being assessed.</param>
        /// <param name="company">The company the employee is associated with.</param>
        /// <returns>
        /// True   - Employee is disabled.
        /// False - otherwise.
        /// </returns>
        public bool IsEmployeeDisabled(IEmployee employee, Company company)
        {
            // The result is true only when the reason is not Ok and bit 32 of its numeric value is
            // clear. A reason with bit 32 set counts as not disabled, just like Ok.
            var eligibilityReason = employee.EmployeeDisabled(company);
            var bNoAssessmentRequired = ((int)eligibilityReason & 32) == 32;
            // Worked cases: Ok gives false, a reason whose value includes 32 gives false, and any
            // other reason gives true.
            if (eligibilityReason != EmployeeDisableReason.Ok && !bNoAssessmentRequired)
            {
                // Defensive programming.
                return true;
            }
            return false;
        }

        public void UpdateAlreadyAssessedEmployee(IEmployee employee, EmployeeAEPay summary, Company company, AutoEnrolmentStatus aeStatus, JobHolderStatus jhStatus, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, ref bool bModified)
        {
            // Nothing changes unless the status already counts as enrolled. An AiActive jobholder
            // whose exclusion reason is Simple is also left alone.
            if (aeStatus.IsEmployeeEnrolled())
            {
                if (jhStatus != JobHolderStatus.AiActive || employee.EnrolmentExclusionReason != ExclusionReason.Simple)
                {
                    // Only an existing automatic enrolment date that falls inside the current pay
                    // reference period, with both ends included, causes the reset. A null date or
                    // one outside the period leaves the employee as they are.
                    var employeeExistingAED = employee.AutomaticEnrolmentDate(company);
                    if (employeeExistingAED != null && employeeExistingAED >= startOfPayRefPeriod &&
                        employeeExistingAED <= endOfPayRefPeriod)
                    {
                        // we should remove the AE date and try to auto enrol the user - this may of become valid for example if edits to PS/AP have been made
                        summary.AutoEnrolmentStatus = AutoEnrolmentStatus.NotAssessedAiTypeA;
                        // The summary is reset to not assessed and takes the new jobholder status
                        // before any record lookup. This happens even when no auto enrolment
                        // record exists to delete.
                        summary.JobHolderStatus = jhStatus;
                        var empLastAE = employee.Navigation.AutoenrolmentLast();
                        if (empLastAE != null)
                        {
                            // The identifier is read before the delete so that its PensionScheme
                            // can still be used to find the matching employee pension.
                            var empAeUid = empLastAE.TypedUID;
                            State.UnitOfWork.Delete(empLastAE);
                            var empPensionAE = employee.Navigation.EmployeePension(empAeUid.PensionScheme);
                            if (empPensionAE != null)
                            {
                                State.UnitOfWork.Delete(empPensionAE);
                                // bModified is set only when the employee pension is deleted as
                                // well. Deleting the enrolment record alone does not set it.
                                bModified = true;
                            }
                        }
                    }
                }
            }
        }

        public bool GetAutoEnrolmentStatus(ref AutoEnrolmentStatus aeStatus, IEmployee employee,
            EmployeeAssessment employeeAssessment, EmployeeAEPay summary, Company company, DateTime endOfPayRefPeriod, ref bool newlyEnrolled, ref PensionSchemeIdentifier enrolledScheme)
        {
            // The branches below are tried in order and the first match decides aeStatus. If none
            // matches, the status the caller passed in is kept. The return value is true when a
            // new enrolment was made or an opt-in was moved during postponement, which tells the
            // caller to log correspondence.
            var logCorrespondence = false;
            var currentPd = company.CurrentProcessDate;
            var cqep = employee.GetCurrentEmployeeQualifyingPensionScheme();
            EmployeePensionIdentifier cqpid = null;

            if (cqep != null)
            {
                cqpid = cqep.TypedUID;
            }

            // These three flags come from the employee's opt-in and opt-out dates and enrolment
            // records. isEnrolled is true only when an automatic or existing-automatic record
            // names the scheme of the current qualifying pension, and it is false when there is no
            // such pension.
            var isOptIn = employee.HasBeenOptedIn(employeeAssessment.OptInRequestReceived,
                employeeAssessment.OptOutRequestReceived);
            var isEnrolled = HasBeenAutoEnrolled(employee,cqpid);
            var isOptOut = employee.HasBeenOptedOut(employeeAssessment.OptOutRequestReceived);

            // Auto enrolment applies only when all of these hold: no postponement as worker or
            // eligible jobholder, the duty start date on or before the end of the period, no
            // opted-in, opted-out or already-enrolled status in the summary, no opt-out request,
            // ShouldBeAutoEnrolled is true, and no qualifying pension is held yet.
            if (!employee.WorkerSubjectToPostponementPeriodFlag(currentPd) 
                && !employee.EligibleJobholderToBeSubjectToPostponementPeriodFlag(currentPd) 
                && company.EmployersDutyStartDate() <= endOfPayRefPeriod 
                && summary.AutoEnrolmentStatus != AutoEnrolmentStatus.OptedIn 
                && summary.AutoEnrolmentStatus != AutoEnrolmentStatus.EnrolledAiExistingTypeAOptedOut 
                && !isOptOut 
                && summary.AutoEnrolmentStatus != AutoEnrolmentStatus.EnrolledAiExistingTypeAWorkerExpired 
                && summary.AutoEnrolmentStatus != AutoEnrolmentStatus.EnrolledAiExistingTypeA 
                && employee.ShouldBeAutoEnrolled(company)
                && cqep == null)
            {
                // If the summary already shows duty-start enrolment, the employee is not enrolled
                // a second time. The status is simply confirmed below.
                if (summary.AutoEnrolmentStatus != AutoEnrolmentStatus.EnrolledAiExistingTypeADutyStart)
                {
                    AutoEnrolEmployee(employee, company, ref enrolledScheme);
                    logCorrespondence = true;
                    newlyEnrolled = true;
                }
                aeStatus = AutoEnrolmentStatus.EnrolledAiExistingTypeADutyStart;
            }
            else if (employee.WorkerSubjectToPostponementPeriodFlag(currentPd) && !isOptIn && cqep == null)
            {
                // The worker postponement branch applies only without an opt-in and without a
                // qualifying pension.
                aeStatus = AutoEnrolmentStatus.NotYetEnrolledExistingTypeAWorker;
            }
            else if (employee.EligibleJobholderToBeSubjectToPostponementPeriodFlag(currentPd) && !isOptIn)
            {
                aeStatus = AutoEnrolmentStatus.NotYetEnrolledExistingTypeAJO;
                // For a postponed eligible jobholder, any opt-in logged during postponement is
                // moved to the postponement expiry. When that happens, correspondence is flagged.
                logCorrespondence |= DetermineIfEligibleJobHolderOptedInDuringPostponementPeriod(employee);
            }
            else if (cqep != null && cqep.ContractuallyEnrolled)
            {
                // A qualifying pension marked as contractual takes priority over every opt-in or
                // opt-out branch below it.
                aeStatus = AutoEnrolmentStatus.ContractuallyEnrolled;
            }
            else if (!isOptIn && !isEnrolled && !isOptOut && cqep != null)
            {
                // This covers a qualifying pension held with no opt-in, no opt-out and no matching
                // auto enrolment record.
                aeStatus = AutoEnrolmentStatus.EnrolledAiExistingTypeAExitNotProcessed;
            }
            else if (isOptIn)
            {
                aeStatus = AutoEnrolmentStatus.OptedIn;
            }
            else if (isOptOut)
            {
                // If the opt-out request is dated before the qualifying pension's join date, the
                // opt-out came before that membership. The employee is then treated as enrolled
                // with an exit not yet processed.
                if (cqep != null && employeeAssessment.OptOutRequestReceived != null &&
                    employeeAssessment.OptOutRequestReceived < cqep.TypedUID.JoinedScheme)
                {
                    // we are not in the sitaution where we should have been auto-enrolled and are now opting out, - edge case
                    aeStatus = AutoEnrolmentStatus.EnrolledAiExistingTypeAExitNotProcessed;
                }
                else
                {
                    // An expired status in the summary is kept as it is. Any other status becomes
                    // opted out.
                    aeStatus = summary.AutoEnrolmentStatus == AutoEnrolmentStatus.EnrolledAiExistingTypeAWorkerExpired ||
                               summary.AutoEnrolmentStatus == AutoEnrolmentStatus.EnrolledAiExistingTypeAJOExpired
                        ? summary.AutoEnrolmentStatus
                        : AutoEnrolmentStatus.EnrolledAiExistingTypeAOptedOut;
                }
            }
            else if ((aeStatus == AutoEnrolmentStatus.NotYetEnrolledExistingTypeAJO &&
                      !employee.EligibleJobholderToBeSubjectToPostponementPeriodFlag(currentPd)) ||
                     (aeStatus == AutoEnrolmentStatus.NotYetEnrolledExistingTypeAWorker &&
                      !employee.WorkerSubjectToPostponementPeriodFlag(currentPd)))
            {
                // A not-yet-enrolled status that was passed in is cleared to not assessed once the
                // matching postponement flag no longer holds.
                aeStatus = AutoEnrolmentStatus.NotAssessedAiTypeA;
            }
            else if (isEnrolled && !aeStatus.IsEmployeeEnrolled())
            {
                // Last fallback: an employee with a matching auto enrolment record whose incoming
                // status does not count as enrolled is given duty-start enrolment.
                aeStatus = AutoEnrolmentStatus.EnrolledAiExistingTypeADutyStart;
            }

            return logCorrespondence;
        }

        /// <summary>
        /// Postpone the postponable employee, if required.
        /// </summary>
        /// <param name="employee">The employee to be postponed.</param>
        /// <param name="settings">The employer AE settings.</param>
        /// <param name="company">exposes required navigations.</param>
        /// <param name="startOfPayRefPeriod">Start of the pay reference period.</param>
        /// <param name="endOfPayRefPeriod">End of the pay reference period.</param>
        /// <param name="aeStatus"><see cref="AutoEnrolmentStatus" />.</param>
        public void PostponeEmployee(IEmployee employee, IAutoEnrolmentSettings settings, Company company, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, ref AutoEnrolmentStatus aeStatus)
        {
            // The process date and the tax year start are passed to CanBePostponed below.
            var currentPd = company.CurrentProcessDate;
            var culturalStart = company.StartOfCurrentTaxYear();

            var tprStagingDate = settings.TPRStagingDate;
            var staging = settings.StagingDate;
            // This only runs when both staging dates are set and differ, and the pay reference
            // period starts on or before the staging date and ends on or after the TPR staging
            // date. For example, with the TPR date earlier than the staging date, a period that
            // covers both qualifies.
            if (tprStagingDate.HasValue && staging.HasValue && tprStagingDate != staging &&
                startOfPayRefPeriod <= staging.Value &&
                endOfPayRefPeriod >= tprStagingDate.Value)
            {
                if (!employee.WorkerSubjectToPostponementPeriodFlag(currentPd) &&
                    !employee.EligibleJobholderToBeSubjectToPostponementPeriodFlag(currentPd))
                {
                    // The worker postponement date comes from the two staging dates. The
                    // postponement service then adjusts it in place for the employee's pay
                    // frequency and the relative-date setting, and may leave it null.
                    var postponementDate = employee.GetWorkerPostponementDate(null, tprStagingDate, staging);
                    ServiceLocator.Get<IPostponementService>()
                        .FindRelativePostponementDate(ref postponementDate, employee.PayFrequency(),
                            tprStagingDate, settings.UseRelativePostponementDate());
                    // Postponement happens only when a date remains and CanBePostponed accepts it.
                    // Otherwise aeStatus is left unchanged.
                    if (postponementDate != null &&
                        employee.CanBePostponed(AEPostponementType.Worker, postponementDate.Value, settings.TPRStagingDate, currentPd,
                            culturalStart, false))
                    {
                        employee.PostponeEmployee(company, settings, AEPostponementType.Worker, (DateTime) postponementDate, false,
                            false);
                        // The status is changed only after PostponeEmployee has been called, so it
                        // always matches a recorded postponement.
                        aeStatus = AutoEnrolmentStatus.NotYetEnrolledExistingTypeAWorker;
                    }
                }
            }
        }

        /// <summary>
        /// Determines if the employee will need correspondence added on assessment.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="company">The company.</param>
        /// <param name="aeStatus">The AE status.</param>
        /// <param name="jhStatus">The JH status.</param>
        /// <param name="startDateOfPayPeriod">The start date of pay period.</param>
        /// <param name="endDateOfPayPeriod">The end date of pay period.</param>
        /// <param name="newlyEnrolled">if set to <c>true</c> [newly enrolled].</param>
        /// <param name="enrolledScheme">The enrolled scheme.</param>
        public void DetermineIfRequiresCorrespondenceOnAssess(IEmployee employee, Company company, AutoEnrolmentStatus aeStatus,
            JobHolderStatus jhStatus, DateTime startDateOfPayPeriod, DateTime endDateOfPayPeriod, bool newlyEnrolled,
            PensionSchemeIdentifier enrolledScheme)
        {
 
            // enrolledScheme is passed by value, so this lookup only fills it for this call. It
            // uses the scheme of the employee's last auto enrolment record.
            if (aeStatus == AutoEnrolmentStatus.EnrolledAiExistingTypeADutyStart && enrolledScheme == null)
            {
                var empAE = employee.Navigation.AutoenrolmentLast();
                if (empAE != null)
                    enrolledScheme = company.Navigation.PensionScheme(empAE.TypedUID.PensionScheme).TypedUID;
            }

            var tprStagingDate = company.TPRStagingDate;
            var wsd = employee.WorkStartDate;
            // Without a TPR staging date, or while the employee is in either postponement status,
            // no correspondence is added or removed.
            if (tprStagingDate != null &&
                aeStatus != AutoEnrolmentStatus.NotYetEnrolledExistingTypeAWorker &&
                aeStatus != AutoEnrolmentStatus.NotYetEnrolledExistingTypeAJO)
            {
                // This branch covers an employee whose work started inside this pay period after
                // staging had already passed. Staging after the period end matches neither branch
                // and changes nothing.
                if (tprStagingDate.Value < startDateOfPayPeriod && wsd >= startDateOfPayPeriod &&
                    wsd <= endDateOfPayPeriod)
                {
                    // Employees appropriate date was entered but now we know we did not need to be assessed at all at the time - we need to update the correspondence

                    if (jhStatus == JobHolderStatus.AiActive)
                    {
                        employee.AddEnrolmentGeneralNotice(enrolledScheme, company);
                        employee.AddEnrolmentJobholderLetter(company, enrolledScheme, newlyEnrolled);
                    }
                    else if (jhStatus == JobHolderStatus.Eligible || jhStatus == JobHolderStatus.Worker)
                    {
                        employee.AddEnrolmentGeneralNotice(enrolledScheme, company);
                        // The joint notice is removed unless the employee is an eligible jobholder
                        // who has opted in.
                        if (jhStatus != JobHolderStatus.Eligible ||
                            aeStatus != AutoEnrolmentStatus.OptedIn)
                        {
                            employee.RemoveInformationGiven(AEInformationGiven.JointNotice);
                        }
                    }
                    else
                    {
                        // Jobholder statuses other than AiActive, Eligible and Worker get no
                        // general notice, and both the worker and joint notices are removed.
                        employee.RemoveInformationGiven(AEInformationGiven.WorkerNotice);
                        employee.RemoveInformationGiven(AEInformationGiven.JointNotice);
                    }
                }
                else if (tprStagingDate.Value <= endDateOfPayPeriod)
                {
                    // add letters as appropriate
                    if (jhStatus == JobHolderStatus.AiActive)
                    {
                        // In this branch staging falls on or before the period end. Only an
                        // AiActive jobholder gets the jobholder letter, while every status gets
                        // the general notice below.
                        employee.AddEnrolmentJobholderLetter(company, enrolledScheme, newlyEnrolled);
                    }
                    else if (jhStatus != JobHolderStatus.Eligible ||
                             aeStatus != AutoEnrolmentStatus.OptedIn)
                    {
                        employee.RemoveInformationGiven(AEInformationGiven.JointNotice);
                    }

                    // The general notice is added for every jobholder status in this branch, after
                    // the letter or notice removal above.
                    employee.AddEnrolmentGeneralNotice(enrolledScheme, company);
                }
            }
        }

        /// <summary>
        /// Auto enrol the employee's default pension scheme.
        /// </summary>
        /// <param name="employee">The employee to be auto enrolled.</param>
        /// <param name="company">The company the employee is being assessed for.</param>
        /// <param name="enrolledScheme">schemeUID of default scheme employee is enrolled to</param>
        internal void AutoEnrolEmployee(IEmployee employee, Company company, ref PensionSchemeIdentifier enrolledScheme)
        {
            // The automatic enrolment date must have a value, because Nullable.Value throws
            // InvalidOperationException when it is null. That date becomes the pension join date
            // and the dates on the enrolment record.
            var employeeUid = employee.TypedUID;
            var aed = employee.AutomaticEnrolmentDate(company).Value;
            var defaultScheme =
                company.Navigation.AutoEnrolmentSetting().GetDefaultPensionScheme(employeeUid);

            // Without a default scheme the method returns early. No pension or record is added and
            // enrolledScheme keeps its incoming value.
            if (defaultScheme != null)
            {
                // join the employee to the default scheme
                ServiceLocator.Get<IEmployeePensionService>().AddPension(employee, defaultScheme, company, true, aed);
                enrolledScheme = defaultScheme.TypedUID;
            }
            else return;

            // The new record marks automatic enrolment for the employee and scheme. It is logged
            // and completed on the enrolment date, so later calls to HasBeenAutoEnrolled can match
            // it by scheme.
            var ae = new EmployeeAE(State);
            ae.TypedUID.EnrolmentType = EmployeeAutoEnrolmentType.EnrolledAutomatic;
            ae.TypedUID.EmployeeReference = employeeUid.Reference;
            ae.TypedUID.PensionScheme = defaultScheme.TypedUID.PensionReference;
            ae.TypedUID.DateLogged = aed;
            ae.DateCompleted = aed;

            // add the automatic enrolment
            State.UnitOfWork.Add(ae);
        }

        /// <summary>
        /// Checks if the employee has been AE'd before.
        /// </summary>
        /// <param name="employee">The employee to be checked.</param>
        /// <param name="employeePensionUid">The employee pension uid</param>
        /// <returns>  True - has been auto enrolled.
        ///         False - Employee has not been auto enrolled.</returns>
        internal bool HasBeenAutoEnrolled(IEmployee employee, EmployeePensionIdentifier employeePensionUid)
        {
            // A null pension identifier means there is no qualifying pension to match, so the
            // result is false.
            if (employeePensionUid != null)
            {
                // Records of automatic enrolment are searched first. The first one whose scheme
                // equals the pension's scheme reference returns true, and records with a null
                // identifier are skipped.
                var aes = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.EnrolledAutomatic);
                if (aes != null && aes.Count > 0)
                {
                    foreach (var e in aes)
                    {
                        var aeUid = e.TypedUID;
                        if (aeUid != null)
                        {
                            if (aeUid.PensionScheme == employeePensionUid.SchemeReference)
                                return true;
                        }
                    }
                }

                // Existing-automatic enrolment records are then searched in the same way. Records
                // of any other enrolment type never count.
                var exaes = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.EnrolledAutomaticExisting);
                if (exaes != null && exaes.Count > 0)
                {
                    foreach (var e in exaes)
                    {
                        var aeUid = e.TypedUID;
                        if (aeUid != null)
                        {
                            if (aeUid.PensionScheme == employeePensionUid.SchemeReference)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the employee legislation details.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="autoEnrolmentBand"><see cref="AutoEnrolmentBand"/></param>
        /// <returns></returns>
        public EmployeeLegislation GetEmployeeLegislationDetails(IEmployee employee, AutoEnrolmentBand autoEnrolmentBand)
        {
            // A null employee gives null. Otherwise DateOfBirth must have a value.
            if (employee != null)
            {
                var pensionDate = employee.StatePensionDate();
                var empAge = pensionDate.Year - employee.DateOfBirth.Value.Year;
                // This gives the age at the state pension date. For example, a year difference of
                // 67 with a birthday later in the year than the pension date's month and day drops
                // to 66.
                if (employee.DateOfBirth > pensionDate.AddYears(-empAge))
                {
                    empAge--;
                }

                // The three earnings limits depend on the employee's payment period. LowerAge is
                // fixed and UpperAge is the age at the state pension date.
                var empLeg = new EmployeeLegislation
                {
                    EarningsTrigger = autoEnrolmentBand.GetEarningsTriggerForAutomaticEnrolment(employee.PaymentPeriod),
                    UpperThreshold = autoEnrolmentBand.GetQualifingEarningsUpperThreshold(employee.PaymentPeriod),
                    LowerThreshold = autoEnrolmentBand.GetQualifingEarningsLowerThreshold(employee.PaymentPeriod),
                    LowerAge = 22,
                    UpperAge = empAge,
                    NonUKWorker = employee.NonUKWorker
                };
                return empLeg;
            }
            return null;
        }

        public EmployeeStatusText GetEmployeeStatusText(IEmployee employee, Company company,
            JobHolderStatus? jbStatus, AutoEnrolmentStatus? aeStatus)
        {
            // The statuses are defaulted first, so the null checks after each default never
            // return.
            if (employee == null)
                return null;

            var empUid = employee.TypedUID;
            var payVal = employee.GetOrCreatePayValue(false);

            if (jbStatus == null)
                jbStatus = JobHolderStatus.Pending;

            if (jbStatus == null)
                return null;

            if (aeStatus == null)
                aeStatus = AutoEnrolmentStatus.NotAssessedAiTypeA;

            if (aeStatus == null)
                return null;

            // This is worked out once and used by the opted-in and enrolled cases below.
            var inOptOutPeriod = employee.IsInOptOutPeriod(company.CurrentProcessDate,
                OptOutPeriodCheckRange.ChangeToOptOutDateAllowed);

            var currentProcessDate = company.CurrentProcessDate;
            // CurrentProcessDate and DateOfBirth must both have values, because .Value is called
            // on them.
            var autoEnrolmentBand = company.Navigation.CalculationBand(currentProcessDate.Value);
            var legislationDetails = GetEmployeeLegislationDetails(employee, autoEnrolmentBand);
            var empStatusText = new EmployeeStatusText();
            var qe = payVal.QualifyingEarnings.GetValueOrDefault();
            // Missing qualifying earnings count as zero. The text starts like "Qualifying
            // Earnings:£0.00, " and the age and UK or non-UK label are added after it.
            empStatusText.AutoEnrolmentStatusText = $"Qualifying Earnings:£{qe.ToString("F")}, ";
            // The age is at the process date and is one less if the birthday has not yet come this
            // year. For example, a year difference of 34 with the process date in March and the
            // birthday in May gives 33.
            var empAge = currentProcessDate.Value.Year - employee.DateOfBirth.Value.Year;
            if (currentProcessDate.Value.Month < employee.DateOfBirth.Value.Month ||
                (currentProcessDate.Value.Month == employee.DateOfBirth.Value.Month && currentProcessDate.Value.Day <
                 employee.DateOfBirth.Value.Day))
            {
                empAge--;
            }
            empStatusText.AutoEnrolmentStatusText += $"{empAge} years, ";
            empStatusText.AutoEnrolmentStatusText += legislationDetails.NonUKWorker ? "Non UK worker" : "UK worker";

            var tprStagingDate = company.Navigation.AutoEnrolmentSetting().TPRStagingDate;
            var cal = AETaxPeriodCalculator.GetInstance(AEDateCalculator.GetStartOfTaxYear(currentProcessDate.Value));
            DateTime start, end;
            employee.GetStartAndEndTaxPeriodDates(cal, currentProcessDate, out start, out end);
            // If the employee's current tax period ends before the TPR staging date, only the
            // earnings and age text plus a waiting message are returned, and the status switch is
            // skipped.
            if (tprStagingDate.HasValue && end < tprStagingDate)
            {
                empStatusText.NextStepsText = "Options will be available when you reach your duty start date.";
                return empStatusText;
            }

            // Statuses with no case here leave both the jobholder text and the next-steps text
            // unset.
            switch (aeStatus)
            {
                case AutoEnrolmentStatus.NotAssessedAiTypeA:
                    empStatusText.JobholderStatusText = "No activity to date…";
                    if (jbStatus == JobHolderStatus.AiActive || jbStatus == JobHolderStatus.Eligible)
                        empStatusText.NextStepsText =
                            "Your jobholder may request to opt into a qualifying pension scheme.";
                    else if (jbStatus == JobHolderStatus.Worker)
                        empStatusText.NextStepsText = "Your worker may request to join a pension scheme";
                    break;

                case AutoEnrolmentStatus.EnrolledAiExistingTypeAWorkerExpired:
                case AutoEnrolmentStatus.EnrolledAiExistingTypeAJOExpired:
                    var optOuts = employee.Navigation.OptOutNotices();
                    if (optOuts != null && optOuts.Count > 0)
                    {
                        // The most recent opt-out notice by date received supplies the date. With
                        // no notices, a generic message is used.
                        var last = optOuts.OrderByDescending(x => x.DateReceived).First();
                        empStatusText.JobholderStatusText =
                            "Notice received to leave pension scheme on " + last.DateReceived.ToString("d");
                    }
                    else
                    {
                        empStatusText.JobholderStatusText = "Notice received to leave pension scheme.";
                    }

                    empStatusText.NextStepsText = "Can opt in.";
                    break;

                case AutoEnrolmentStatus.EnrolledAiExistingTypeAOptedOut:
                    var oaes = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.OptedOut);
                    EmployeeAE lastOpt = null;
                    // Here the last record in navigation order is used, with no sorting. The
                    // jobholder text stays unset when there are no opted-out records.
                    if (oaes != null && oaes.Count > 0) lastOpt = oaes.Last();
                    if (lastOpt != null)
                        empStatusText.JobholderStatusText =
                            "Opt out notice received on " + lastOpt.TypedUID.DateLogged.ToString("d");
                    empStatusText.NextStepsText = "Can choose to opt back in to qualifying pension scheme.";
                    break;

                case AutoEnrolmentStatus.EnrolledAiExistingTypeAExitNotProcessed:
                    var pensions = employee.Navigation.Pensions();
                    if (pensions != null && pensions.Count > 0)
                    {
                        // The latest pension by join date supplies the enrolment date.
                        var last = pensions.OrderByDescending(x => x.TypedUID.JoinedScheme).First();
                        if (last != null)
                            empStatusText.JobholderStatusText = "Enrolled on " + last.TypedUID.JoinedScheme.ToString("d");
                    }

                    empStatusText.NextStepsText = "Can choose to leave the pension scheme.";
                    break;

                case AutoEnrolmentStatus.OptedIn:
                    var oids = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.OptedIn);
                    if (oids != null && oids.Count > 0)
                    {
                        // The latest opt-in by completion date names the scheme. The date is shown
                        // only when an active pension exists for that scheme.
                        var oie = oids.OrderByDescending(x => x.DateCompleted).First();
                        if (oie != null)
                        {
                            var oiepid = oie.TypedUID.PensionScheme;
                            var ep = employee.Navigation.EmployeePensionWhichIsActive(oiepid);
                            if (ep != null)
                                empStatusText.JobholderStatusText =
                                    "Enrolment date is set as " + ep.TypedUID.JoinedScheme.ToString("d");
                        }
                    }
                    empStatusText.NextStepsText = inOptOutPeriod
                        ? "Is currently within opt out period."
                        : "Can choose to opt-out of the pension scheme.";

                    break;

                case AutoEnrolmentStatus.EnrolledAiExistingTypeADutyStart:
                    // This takes the first automatic enrolment record in navigation order, not the
                    // latest one.
                    var aeE = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.EnrolledAutomatic)
                        .FirstOrDefault();
                    if (aeE != null)
                    {
                        var aeEpid = aeE.TypedUID.PensionScheme;
                        var epE = employee.Navigation.EmployeePensionWhichIsActive(aeEpid);
                        if (epE != null)
                            empStatusText.JobholderStatusText =
                                "Enrolment date is set as " + epE.TypedUID.JoinedScheme.ToString("d");
                    }
                    empStatusText.NextStepsText = inOptOutPeriod
                        ? "Is currently within opt out period."
                        : "Can choose to opt-out of the pension scheme.";
                    break;

               case AutoEnrolmentStatus.EnrolledAiExistingTypeA:
                    // Same as the case above, but using existing-automatic enrolment records.
                    var aeEa = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.EnrolledAutomaticExisting)
                        .FirstOrDefault();
                    if (aeEa != null)
                    {
                        var aeEpid = aeEa.TypedUID.PensionScheme;
                        var epEa = employee.Navigation.EmployeePensionWhichIsActive(aeEpid);
                        if (epEa != null)
                            empStatusText.JobholderStatusText =
                                "Enrolment date is set as " + epEa.TypedUID.JoinedScheme.ToString("d");
                    }
                    empStatusText.NextStepsText = inOptOutPeriod
                        ? "Is currently within opt out period."
                        : "Can choose to opt-out of the pension scheme.";
                    break;

                case AutoEnrolmentStatus.NotYetEnrolledExistingTypeAJO:
                case AutoEnrolmentStatus.NotYetEnrolledExistingTypeAWorker:
                    // The expiry of the postponement that started most recently is shown. Both
                    // texts stay unset when the employee has no postponements.
                    var pps = employee.Navigation.Postponements();
                    if (pps != null && pps.Count > 0)
                    {
                        var last = pps.OrderByDescending(x => x.TypedUID.PostponementStart).First();
                        if (last != null)
                        {
                            if (last.PostponementExpiry != null)
                                empStatusText.JobholderStatusText = "Postponement period expires on " +
                                                                    last.PostponementExpiry.Value.ToString("d");
                        }

                        empStatusText.NextStepsText = "Can choose to opt in early to the qualifying pension scheme.";
                    }
                    break;

                case AutoEnrolmentStatus.ContractuallyEnrolled:
                    // The join date comes from GetPensionStartDate and is added to the text with
                    // no explicit format.
                    empStatusText.NextStepsText = "Can choose to opt-out of the pension scheme.";
                    empStatusText.JobholderStatusText = "Joined pension scheme on " +
                                                        employee.GetPensionStartDate();
                    break;
            }

            return empStatusText;
        }

        public void DetermineIfEmployeeHasPreviouslyOptedIn(IEmployee employee, JobHolderStatus jhStatus,
            DateTime startOfCurrentPayReferencePeriod, DateTime startOfNextPayPeriod,
            DateTime startOfNextNextPayPeriod)
        {
            // Nothing changes unless there is an opt-in record whose scheme has an active pension
            // for this employee.
            var opts = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.OptedIn);
            if (opts != null && opts.Count > 0)
            {
                // The latest opt-in by logged date is used, and its date is compared with the
                // update history and the pay process date below.
                var last = opts.OrderByDescending(arg => arg.TypedUID.DateLogged).First();
                var ep = employee.Navigation.EmployeePensionWhichIsActive(last.TypedUID.PensionScheme);
                if (ep != null)
                {
                    var lv = last.TypedUID.DateLogged;
                    var payPeriod = employee.Navigation.AePay();

                    // The first update history from the day before the current reference period
                    // starts is used in the second rule below.
                    var updateHistories = employee.Navigation.EmployeeUpdateHistoriesWithinPeriod(startOfCurrentPayReferencePeriod.AddDays(-1));

                    UpdateHistory updateHistory = null;

                    if (updateHistories != null && updateHistories.Count > 0)
                    {
                        updateHistory = updateHistories.First();
                    }

                    DateTime? derivedFuturePayDate = null;

                    if (payPeriod != null)
                    {
                        derivedFuturePayDate = payPeriod.ProcessDate;
                    }

                    // Three rules are checked in order and at most one start date change is made.
                    // Rule one: a worker whose pension starts on the current reference period
                    // start is moved to the next period.
                    if (jhStatus == JobHolderStatus.Worker && ep.TypedUID.JoinedScheme == startOfCurrentPayReferencePeriod)
                    {
                        ChangeEmployeePensionStartDate(employee, ref ep, startOfNextPayPeriod);
                        return;
                    }

                    // Rule two: an AiActive or Eligible jobholder starting on the next period,
                    // whose update history shows Worker processed on or after the opt-in, is moved
                    // back to the current period start. A null history fails the null-conditional
                    // check before ProcessDate is read.
                    if ((jhStatus == JobHolderStatus.AiActive || jhStatus == JobHolderStatus.Eligible) &&
                        ep.TypedUID.JoinedScheme == startOfNextPayPeriod && updateHistory?.JobHolderStatus == JobHolderStatus.Worker && updateHistory.ProcessDate >= lv)
                    {
                        ChangeEmployeePensionStartDate(employee, ref ep, startOfCurrentPayReferencePeriod);
                        return;
                    }

                    //if opt in is after the return period end date they need a start date to be the following
                    if (lv < startOfNextPayPeriod && derivedFuturePayDate < lv)
                    {
                        // Rule three: an opt-in logged before the next period starts but after the
                        // pay process date moves the start to the period after next. With no pay
                        // record, the lifted comparison with null is false and nothing moves.
                        ChangeEmployeePensionStartDate(employee, ref ep, startOfNextNextPayPeriod);
                    }
                }
            }
        }


        /// <summary>
        /// Check to see if the employee needs to be assessed, or if they have already been assessed.
        /// </summary>
        /// <param name="employee">The employee in question.</param>
        /// <param name="company">navigation for currentprocessdate and tax year</param>
        /// <returns>
        /// True if the employee needs assessment.
        /// </returns>
        public bool CheckIfEmployeeNeedsAssessment(IEmployee employee, Company company)
        {
            // A null employee never needs assessment.
            return employee != null && CheckIfEmployeeIsToBeAutoEnrolled(employee, company);
        }

        public bool CanAssess(Company company)
        {
            // Both checks always run, so the caller gets every logged error and not just the
            // first.
            var result = true;
            var settings = company.Navigation.AutoEnrolmentSetting();
            // A duty start date of DateTime.MaxValue is treated as not set.
            if (company.EmployersDutyStartDate() == DateTime.MaxValue)
            {
                Log(new ValidationResult(-1,
                    "Cannot assess until duty start date has been set.",
                    ValidationResultType.Error));
                result = false;
            }
            // The default scheme is looked up with no employee, which gives the company-wide
            // default.
            if (settings.GetDefaultPensionScheme(null) == null)
            {
                Log(new ValidationResult(-1,
                    "Cannot assess until the default pension scheme has been set.",
                    ValidationResultType.Error));
                result = false;
            }

            return result;
        }

        public ICollection<AssessmentHistory> GetAssessmentHistory(Company company, DateTime start, DateTime end)
        {
            var updateHistories = company.Navigation.EmployeeUpdateHistories(start, end);
            // Histories are grouped by payment period, start and end. Anonymous types compare by
            // value, so rows with equal values share a group. For example, three histories, two
            // with the same period and dates, give two rows with counts 2 and 1 and summed
            // contributions.
            var assessmentView = updateHistories
                .Select(u => new {u, t = new {u.PaymentPeriod, Start = u.PeriodStart, End = u.PeriodEnd}})
                .GroupBy(a => a.t, a => a.u)
                .Select(t => new AssessmentHistory
                {
                    PaymentPeriod = t.Key.PaymentPeriod,
                    Start = t.Key.Start,
                    End = t.Key.End,
                    EmployeeCount = t.Count(),
                    TotalEmployeeContribution = (double) t.Sum(p => p.EmployeePensionCurrent),
                    TotalEmployerContribution = (double) t.Sum(p => p.EmployerPensionCurrent)
                });

            // ToList runs the query now, so the returned collection does not change when the
            // histories change later.
            return assessmentView.ToList();
        }

        public bool MarkSchemeForOptIn(PensionSchemeIdentifier pensionUid, IEmployee employee)
        {
            // Defaults the opt-in date to today's local date.
            return MarkSchemeForOptIn(pensionUid, employee, DateTime.Now.Date);
        }

        public bool MarkSchemeForOptIn(PensionSchemeIdentifier pensionUid, IEmployee employee, DateTime? optInDate)
        {
            if (employee != null)
            {
                var shouldMark = true;
                var employeeUid = employee.TypedUID;
                var aes = employee.Navigation.EmployeeAutoEnrolments(pensionUid);
                // Only the first existing record for the scheme is checked. If it is already an
                // opt-in, nothing is added.
                if (aes.Any())
                {
                    shouldMark = false;
                    if (aes.ElementAt(0).TypedUID.EnrolmentType != EmployeeAutoEnrolmentType.OptedIn)
                    {
                        // Otherwise one record whose type is not opt-in is deleted through the
                        // single-employee DeleteAutoEnrolmentRecord, and then a new opt-in is
                        // added.
                        DeleteAutoEnrolmentRecord(pensionUid, EmployeeAutoEnrolmentType.OptedIn, false, employee);
                        shouldMark = true;
                    }
                }

                if (shouldMark)
                {
                    ServiceLocator.Get<IAutoenrolmentService>().AddEmployeeAutoEnrolment(employee, pensionUid,
                        optInDate ?? DateTime.Now.Date, EmployeeAutoEnrolmentType.OptedIn);
                }
            }
            // The result is always true, even for a null employee or when nothing was added.
            return true;
        }

        public bool MarkSchemeForOptIn(PensionSchemeIdentifier pensionUid, ICollection<IEmployee> employees = null)
        {
            if (employees != null)
            {
                foreach (var employee in employees)
                {
                    MarkSchemeForOptIn(pensionUid, employee);
                }
            }
            return true;
        }

        public bool MarkSchemeForAutoEnrolment(PensionSchemeIdentifier pensionUid, IEmployee employee)
        {
            return MarkSchemeForAutoEnrolment(pensionUid, employee, DateTime.Now.Date);
        }

        public bool MarkSchemeForAutoEnrolment(PensionSchemeIdentifier pensionUid, IEmployee employee, DateTime? enrolmentDate)
        {
            if (employee != null)
            {
                var shouldMark = true;
                var employeeUid = employee.TypedUID;
                var aes = employee.Navigation.EmployeeAutoEnrolments(pensionUid);
                // This follows the same pattern as the opt-in overload, but for automatic
                // enrolment records.
                if (aes.Any())
                {
                    shouldMark = false;
                    if (aes.ElementAt(0).TypedUID.EnrolmentType != EmployeeAutoEnrolmentType.EnrolledAutomatic)
                    {
                        DeleteAutoEnrolmentRecord(pensionUid, EmployeeAutoEnrolmentType.EnrolledAutomatic, false, employee);
                        shouldMark = true;
                    }
                }

                if (shouldMark)
                {
                    // A null enrolment date falls back to today's local date.
                    ServiceLocator.Get<IAutoenrolmentService>().AddEmployeeAutoEnrolment(employee, pensionUid,
                        enrolmentDate ?? DateTime.Now.Date, EmployeeAutoEnrolmentType.EnrolledAutomatic);
                }
            }
            return true;
        }

        public bool MarkSchemeForAutoEnrolment(PensionSchemeIdentifier pensionUid, ICollection<IEmployee> employees = null)
        {
            if (employees != null)
            {
                foreach (var employee in employees)
                {
                    MarkSchemeForAutoEnrolment(pensionUid, employee);
                }
            }
            // The result is always true. A null list does nothing.
            return true;
        }

        public bool DeleteAutoEnrolmentRecord(PensionSchemeIdentifier pensionUid, EmployeeAutoEnrolmentType enrolmentType, bool forceDelete, ICollection<IEmployee> employees)
        {
            // Every employee is processed, and true is returned if any delete reports true. The
            // single-employee overload also returns true when it has nothing to delete.
            var result = false;
            foreach (var employee in employees)
            {
                if (DeleteAutoEnrolmentRecord(pensionUid, enrolmentType, forceDelete, employee))
                    result = true;
            }
            return result;
        }

        public bool DeleteAutoEnrolmentRecord(PensionSchemeIdentifier pensionUid, EmployeeAutoEnrolmentType enrolmentType, bool forceDelete, IEmployee employee)
        {
            // A null or empty record list deletes nothing and gives true.
            var aes = employee.Navigation.EmployeeAutoEnrolments(pensionUid);
            if (aes != null && aes.Count > 0)
            {
                EmployeeAE candidate = null;

                foreach (var ae in aes)
                {
                    // Any record with a null identifier stops the scan and returns false before
                    // anything is deleted.
                    if (ae.TypedUID == null)
                        return false;
                    // The candidate ends up as the last record whose type differs from
                    // enrolmentType, or the last record of all when forced. For example, with
                    // records opt-in, automatic and opted-out and type opt-in, only the opted-out
                    // record is deleted.
                    if (ae.TypedUID.EnrolmentType != enrolmentType || forceDelete)
                        candidate = ae;
                }

                if (candidate != null)
                {
                    if (candidate.TypedUID == null) return false;
                    State.UnitOfWork.Delete(candidate);
                }
            }
            // At most one record is deleted per call.
            return true;
        }

        public int EmployeesLatestEnrolmentType(IEmployee employee, PensionSchemeIdentifier pensionUid)
        {
            var autoEnrolments = employee.Navigation.EmployeeAutoEnrolments(pensionUid);

            // Records are sorted by logged date and the type of the latest is returned as an int.
            // With no records the result is -1. OrderBy is stable, so among equal dates the later
            // one in navigation order wins.
            return
                autoEnrolments.Any()
                    ? (int) autoEnrolments.OrderBy(arg => arg.TypedUID.DateLogged).Last().TypedUID.EnrolmentType
                    : -1;
        }

        public void SetEmployeeActiveMembershipAchieved(DateTime? activeMembershipDate, IEmployee employee,
            PensionSchemeIdentifier pensionUid)
        {
            // The employee must already have a pension for this scheme, because the value is set
            // on it directly and then queued as an update.
            var emppen = employee.Navigation.EmployeePension(pensionUid);
            emppen.ActiveMembershipAchieved = activeMembershipDate;
            State.UnitOfWork.Update(emppen);
        }

        public DateTime? GetEmployeeActiveMembershipAchieved(IEmployee employee, PensionSchemeIdentifier pensionUid)
        {
            // The pension for the scheme must exist, because its property is read directly.
            return employee.Navigation.EmployeePension(pensionUid).ActiveMembershipAchieved;
        }

        public void AddAutoEnrolmentLetterForHillValleyEmployee(IEmployee employee, Company company, PensionSchemeIdentifier enrolledScheme, AutoEnrolmentStatus aeStatus)
        {
            employee.AddEnrolmentLetterForHillValley(company, enrolledScheme, aeStatus);
        }

        /// <summary>
        /// Determines if employee Opted into scheme within the postponement period and moves the
        /// latest opt in to the postponement expiry date.
        /// </summary>
        /// <param name="employee">The employee.</param>
        private bool DetermineIfEligibleJobHolderOptedInDuringPostponementPeriod(IEmployee employee)
        {
            // The return value tells GetAutoEnrolmentStatus whether an opt-in was moved, so that
            // correspondence is logged.
            var addCorrespondenceExclusion = false;

            var eois = employee.Navigation.EmployeeAutoEnrolments(EmployeeAutoEnrolmentType.OptedIn);
            if (eois != null && eois.Count > 0)
            {
                // The latest opt-in by logged date is checked against the first eligible-jobholder
                // postponement that expires after it.
                var lastOi = eois.OrderBy(m => m.TypedUID.DateLogged).Last();
                var lastOiDate = lastOi.TypedUID.DateLogged;
                var nextPp = employee.Navigation.PostponementsExpireAfter(AEPostponementType.EligibleJobholder, lastOiDate);
                if (nextPp != null && nextPp.Count > 0)
                {
                    var epp = nextPp.First();
                    if (epp.PostponementExpiry != null)
                    {
                        // A copy carries the postponement expiry as both its logged and completed
                        // dates. The original is deleted and the copy added, so the opt-in counts
                        // from the end of postponement.
                        var newOi = (EmployeeAE) lastOi.Clone();
                        var eUid = newOi.TypedUID;
                        eUid.EmployeeReference = lastOi.TypedUID.EmployeeReference;
                        eUid.PensionScheme = lastOi.TypedUID.PensionScheme;
                        eUid.DateLogged = epp.PostponementExpiry.Value;
                        newOi.DateCompleted = epp.PostponementExpiry.Value;

                        var db = State.UnitOfWork;
                        db.Delete(lastOi);
                        db.Add(newOi);
                        addCorrespondenceExclusion = true;
                    }
                }
            }

            // This is false when there is no opt-in, no later postponement, or no expiry date on
            // it.
            return addCorrespondenceExclusion;
        }

        /// <summary>
        /// Check to see if the employee needs to be AE'd.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="company">The company.</param>
        /// <returns>
        /// True - if have to be AE'd
        /// False - otherwise.
        /// </returns>
        private bool CheckIfEmployeeIsToBeAutoEnrolled(IEmployee employee, Company company)
        {
            // A null identifier or a missing pay summary means the employee is not to be auto
            // enrolled.
            var employeeIdentifier = employee.TypedUID;
            if (employeeIdentifier != null)
            {
                var summary = employee.GetOrCreatePayValue(false);
                if (summary == null)
                {
                    return false;
                }

                // The staging check and ShouldBeAutoEnrolled only run when the summary status does
                // not already count as enrolled.
                return !summary.AutoEnrolmentStatus.IsEmployeeEnrolled() &&
                       StagingDateIsOK(employee, company) && employee.ShouldBeAutoEnrolled(company);
            }
            return false;
        }

        /// <summary>
        /// Changes the employee pension start date to the start of the next pay period.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="empPen">The employees QEPS.</param>
        private void ChangeEmployeePensionStartDate(IEmployee employee, ref EmployeePension empPen, DateTime startOfNextPayPeriod)
        {
            // The pension is replaced with a clone that has the new join date. The original is
            // deleted after the clone's identifier is set from it.
            var newEmpPen = empPen.Clone() as EmployeePension;
            var newEmpUid = newEmpPen.TypedUID;
            newEmpUid.SchemeReference = empPen.TypedUID.SchemeReference;
            newEmpUid.EmployeeReference = empPen.TypedUID.EmployeeReference;
            newEmpUid.JoinedScheme = startOfNextPayPeriod;
            // Clone the EmployeePensionYTD
            var empPensionYtds = employee.Navigation.PensionYtds(newEmpUid);
            var addPensionYtd = false;
            // The year-end of the tax year containing the new join date decides whether a zero row
            // is needed below.
            var yearEnd = AEDateCalculator.GetEndOfTaxYear(newEmpUid.JoinedScheme);

            var db = State.UnitOfWork;
            // The delete and add are queued together on the same unit of work, along with the
            // year-to-date rows below.
            db.Delete(empPen);
            db.Add(newEmpPen);
            if (empPensionYtds != null)
            {
                foreach (var empPensionYtd in empPensionYtds)
                {
                    //create the next one only
                    if (empPensionYtd.TypedUID.JoinedScheme != empPen.TypedUID.JoinedScheme) continue;

                    // Only rows with the old join date are copied. If one of them already covers
                    // the new tax year end, no empty row is added.
                    if (empPensionYtd.TypedUID.EndOfTaxYear == yearEnd)
                    {
                        addPensionYtd = true;
                    }
                    // Each matching row is copied with a cloned identifier that carries the new
                    // join date, so the totals follow the moved pension.
                    var newEmpPenYtd = empPensionYtd.Clone() as EmployeePensionYTD;
                    var newEmpPenYtdUid = empPensionYtd.UID.Clone() as EmployeePensionYTDIdentifier;
                    newEmpPenYtdUid.JoinedScheme = startOfNextPayPeriod;
                    newEmpPenYtd.UID = newEmpPenYtdUid;

                    db.Add(newEmpPenYtd);
                }
            }

            // If no copied row covered the new tax year end, a row with all totals at zero is
            // added for that year.
            if (!addPensionYtd)
            {
                var newEmpPenYtd = new EmployeePensionYTD(State)
                {
                    UID = new EmployeePensionYTDIdentifier
                    {
                        SchemeReference = newEmpUid.SchemeReference,
                        EmployeeReference = newEmpUid.EmployeeReference,
                        JoinedScheme = newEmpUid.JoinedScheme,
                        EndOfTaxYear = yearEnd
                    },
                    EmployeeContributionToDate = 0,
                    EmployerContributionToDate = 0,
                    AVCToDate = 0,
                    SalarySacrificeToDate = 0
                };

                db.Add(newEmpPenYtd);
            }
        }

        private bool StagingDateIsOK(IEmployee employee, Company company)
        {
            var tprStagingDate = company.Navigation.AutoEnrolmentSetting().TPRStagingDate;
            // With no TPR staging date the employee is never auto enrolled.
            if (tprStagingDate == null) return false;

            // if employee TAX PERIOD is entirely before tpr staging exclude
            var sd = DateTime.MinValue;
            var ed = DateTime.MinValue;

            // TaxPeriodCalculator has some strange logic on how it dets days, so we need the cal before AE setup but within tax year to get the correct TPRSD.
            var cal = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
            // This finds the tax period for the employee's pay frequency that contains the current
            // process date. CurrentProcessDate must have a value.
            cal.FindTaxPeriod(employee.PayFrequency(), company.CurrentProcessDate.Value, ref sd, ref ed);
            // If staging falls after the period end, the whole period is before staging and the
            // employee is excluded. For example, a period ending on the 30th with staging on the
            // 5th of next month gives false.
            if (tprStagingDate > ed) return false;

                // Staging on or before the period end, including a staging date inside the period,
                // passes.
                return true;

        }

    }
}

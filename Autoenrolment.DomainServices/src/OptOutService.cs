/*
 * Opts a worker out of a pension scheme. OptOutEmployee works out the final auto-enrolment status
 * from the scheme's qualifying flag, the worker's update history, past enrolment records and pay
 * status. It then either refunds contributions through payroll or sets a leaving date, zeroes
 * every contribution amount, and saves the status and pension through the unit of work. Where
 * needed it moves the primary flag to another active scheme and records an enrolment entry.
 * OptOutHillValleyEmployee records only the entry and the status, leaving the pension untouched,
 * and UpdateComparer treats two update histories as equal when their process date and payment
 * period match.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using System.Linq;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Equality for update-history records is keyed on process date plus payment period only, so
    /// two records sharing that pair count as duplicates even if other fields differ.
    /// </summary>
    class UpdateComparer : IEqualityComparer<UpdateHistory>
    {
        public bool Equals(UpdateHistory x, UpdateHistory y)
        {
            if (Object.ReferenceEquals(x, y)) return true;

            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null)) return false;

            return x.ProcessDate == y.ProcessDate && x.PaymentPeriod == y.PaymentPeriod;
        }

        public int GetHashCode(UpdateHistory product)
        {
            if (Object.ReferenceEquals(product, null)) return 0;

            int hashProcessDate = product.ProcessDate.GetHashCode();
            int hashPaymentPeriod = product.PaymentPeriod.GetHashCode();
            // XOR of the two field hashes keeps GetHashCode consistent with Equals, since records
            // equal on both fields always hash the same; a null record hashes to 0.
            return hashProcessDate ^ hashPaymentPeriod;
        }
    }
    

    public class OptOutService : BaseDomainService, IOptOutService
    {
        /// <summary>
        /// Opt a worker out of a given pension scheme
        /// </summary>
        /// <param name="pensionSchemeUid"></param>
        /// <param name="employeeUid"></param>
        /// <param name="optOutNoticeReceived"></param>
        /// <param name="extended">Forces an extended opt-out period.</param>
        /// <param name="company"></param>
        public void OptOutEmployee(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionSchemeUid
            , Company company, DateTime optOutNoticeReceived, JobHolderStatus jobHolderStatus, AutoEnrolmentStatus aeStatus
            , bool extended, bool refundContribution, double? employeeRefundAmount, double? employerRefundAmount
            , bool refundPaidDirectlyByProvider
        )
        {
            // The cast needs the company to have a current process date; a null value throws here,
            // before anything is changed.
            DateTime currentProcessDate = (DateTime)company.CurrentProcessDate;

            var employee = company.Navigation.Employee(employeeUid);
            // Only an active membership of this scheme can be opted out; without one the method
            // falls to the final else and changes nothing.
            var employeePension = employee.Navigation.EmployeePensionWhichIsActive(pensionSchemeUid);
            if (employeePension != null)
            {
                var empPenUid = employeePension.TypedUID;

                // refundedInFull marks a payroll refund, after which LeftScheme is not set;
                // removePrimaryScheme records that the primary flag was taken from this pension so
                // another active one can receive it afterwards.
                bool refundedInFull = false;
                bool removePrimaryScheme = false;
                bool establishedSchemeOnly = false;
                // Schemes are scanned in navigation order until the one being left is found. A
                // non-qualifying scheme overrides the caller's status with DidNotNeedToReEnrol,
                // while a qualifying one keeps it. Each other scheme met before the match sets
                // establishedSchemeOnly when this membership is contractual, so the flag depends
                // on scan order: if the matching scheme comes first it stays false.
                foreach (var pension in company.Navigation.PensionSchemes())
                {
                    if (pension.TypedUID.PensionReference == pensionSchemeUid.PensionReference)
                    {
                        if (pension.QualifyingScheme)
                        {
                            break;
                        }

                        aeStatus = AutoEnrolmentStatus.DidNotNeedToReEnrol;
                        break;
                    }
                    else
                    {
                        if (employeePension.ContractuallyEnrolled)
                        {
                            establishedSchemeOnly = true;
                        }
                    }
                }
                // For a contractual member of a non-qualifying scheme, a leaving or left
                // job-holder status recorded between joining and the notice date turns the result
                // into OptOutAfterDeadline.
                if (aeStatus == AutoEnrolmentStatus.DidNotNeedToReEnrol && establishedSchemeOnly)
                {
                    var jobHolderChanges = employee.Navigation.EmployeeUpdateHistoriesWithinRange(empPenUid.JoinedScheme, optOutNoticeReceived);

                    if (jobHolderChanges != null)
                    {
                        foreach (var jobHolderChange in jobHolderChanges)
                        {
                            if (jobHolderChange.JobHolderStatus == JobHolderStatus.ApplyingLeavingNextPayDate
                                || jobHolderChange.JobHolderStatus == JobHolderStatus.Left)
                            {
                                aeStatus = AutoEnrolmentStatus.OptOutAfterDeadline;
                                break;
                            }
                        }
                    }
                }
                // A requested OptedOut is not taken at face value: it is reset and restored only
                // when the evidence below supports it, otherwise the worker ends as
                // DidNotNeedToReEnrol.
                if (aeStatus == AutoEnrolmentStatus.OptedOut)
                {
                    //reset 
                    aeStatus = AutoEnrolmentStatus.DidNotNeedToReEnrol;
                    var ee_enrolment = employee.Navigation.EmployeeAutoEnrolments(new PensionSchemeIdentifier { PensionReference = empPenUid.SchemeReference });
                    if (ee_enrolment.Any())
                    {
                        // Only the most recent enrolment record for this scheme counts; any type
                        // other than StillActive confirms the opt-out.
                        var last_ae = ee_enrolment.LastOrDefault();
                        if (last_ae != null && last_ae.TypedUID.EnrolmentType != EmployeeAutoEnrolmentType.StillActive)
                        {
                            aeStatus = AutoEnrolmentStatus.OptedOut;
                        }
                    }

                    if (aeStatus != AutoEnrolmentStatus.OptedOut)
                    {
                        var jobHolderSummaries = employee.Navigation.EmployeeUpdateHistoriesWithinPeriod(empPenUid.JoinedScheme);

                        if (jobHolderSummaries != null)
                        {
                            // The first history entry since joining decides the case; a leaving or
                            // left status there confirms the opt-out.
                            var jobHolderSummary = jobHolderSummaries.FirstOrDefault();
                            //Copy previous pay period status
                            if (jobHolderSummary != null)
                            {
                                if (jobHolderSummary.JobHolderStatus == JobHolderStatus.ApplyingLeavingNextPayDate // we need to record that a member has left if they are leaving on the next pay date and we are between an update  
                                    || jobHolderSummary.JobHolderStatus == JobHolderStatus.Left)
                                {
                                    aeStatus = AutoEnrolmentStatus.OptedOut;
                                }
                            }
                            else
                            {
                                //If no status for pay period, and not a joiner, use pay value
                                //Make sure last pay status was given on this pay  period.
                                DateTime payPeriodStart = ValidationHelper.CalculatePeriodStart(currentProcessDate, employee.PaymentPeriod);
                                // With no history, the AE pay status is used only if the worker
                                // joined on or after the current pay period start; a join before
                                // that start leaves DidNotNeedToReEnrol.
                                if (empPenUid.JoinedScheme >= payPeriodStart)
                                {
                                    var ePay = employee.Navigation.AePay();
                                    if (ePay != null)
                                    {
                                        if (ePay.JobHolderStatus == JobHolderStatus.ApplyingLeavingNextPayDate // we need to record that a member has left if they are leaving on the next pay date and we are between an update  
                                            || ePay.JobHolderStatus == JobHolderStatus.Left)
                                        {
                                            aeStatus = AutoEnrolmentStatus.OptedOut;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (aeStatus == AutoEnrolmentStatus.OptedOut)
                {

                    if (extended)
                    {
                        // This flag is set before the window bounds are read below, and it is
                        // never cleared here when extended is false.
                        employee.ForceExtendedOptOutPeriod = true;
                    }

                    // The notice must fall inside the opt-out window, with both ends inclusive;
                    // outside it the status becomes OptOutAfterDeadline and no refund is made.
                    if (optOutNoticeReceived >= employee.OptOutPeriodStart()
                        && optOutNoticeReceived <= employee.OptOutPeriodEnd())
                    {
                        //refund through payroll
                        if (refundContribution && !refundPaidDirectlyByProvider && employeeRefundAmount > 0)
                        {
                            // A null employeeRefundAmount fails the > 0 test, so no refund is
                            // made. The refund date is the later of the notice date and the pay
                            // period start, so a notice from an earlier period is dated at this
                            // period's start.
                            DateTime payPeriodStart = ValidationHelper.CalculatePeriodStart(currentProcessDate, employee.PaymentPeriod);
                            //Pension instance refunder
                            employeePension.RefundEmployeeViaEmployer(
                                    employeeRefundAmount
                                    , employerRefundAmount
                                    , optOutNoticeReceived > payPeriodStart ? optOutNoticeReceived : payPeriodStart
                                );
                            refundedInFull = true;
                        }
                    }
                    else
                    {
                        aeStatus = AutoEnrolmentStatus.OptOutAfterDeadline;
                    }
                }
                // Logs the final status name as information, for example OptedOut or
                // OptOutAfterDeadline.
                Log(new ValidationResult(-1
                    , Enum.GetName(typeof(AutoEnrolmentStatus), aeStatus)
                    , ValidationResultType.Information, null, null));

                if (!refundedInFull)
                {
                    DateTime payPeriodStart = ValidationHelper.CalculatePeriodStart(currentProcessDate, employee.PaymentPeriod);
                    // The same later-of rule as the refund date applies, so the leaving date never
                    // falls before the current pay period start.
                    employeePension.LeftScheme = optOutNoticeReceived > payPeriodStart ? optOutNoticeReceived : payPeriodStart;
                    if (employeePension.PrimaryScheme)
                    {
                        removePrimaryScheme = true;
                        employeePension.PrimaryScheme = false;
                    }
                }
                // All contribution amounts are zeroed whichever branch ran, refund or not.
                employeePension.EmployeeAmount = 0.0;
                employeePension.EmployerAmount = 0.0;
                employeePension.AVCAmount = 0.0;
                employeePension.EmployeeAmountAdvanced = 0.0;
                employeePension.EmployerAmountAdvanced = 0.0;
                employeePension.AVCAmountAdvanced = 0.0;
                employeePension.SalarySacrificeAmount = 0.0;
                employeePension.SalarySacrificeAmountAdvanced = 0.0;
               
               
                var unitOfWork = base.State.UnitOfWork;

                //Always save AE Status to the AE Pay instance
                var aePay = employee.Navigation.AePay();
                if (aePay != null)
                {
                    // The status is stored even when the result is DidNotNeedToReEnrol.
                    aePay.AutoEnrolmentStatus = aeStatus;
                    unitOfWork.Update(aePay);
                }


                unitOfWork.Update(employeePension);

                //Finished, now see if this pensions scheme  was the only primary
                if (removePrimaryScheme)
                {
                    //Switch to most established scheme
                    var eps = employee.Navigation.EmployeePensionsWhichAreActive();
                    if (eps.Count >= 1)
                    {
                        EmployeePension first = null;
                        // The first NonQualifyingEstablished scheme ends the search. Until then,
                        // the first scheme that is not NonQualifyingAVC is flagged and held; an
                        // established scheme found later is flagged too and becomes the one passed
                        // to Update. Schemes the company cannot resolve are skipped, and if none
                        // fit, no pension is made primary.
                        foreach (var pen in eps)
                        {

                            var peninstance = company.Navigation.PensionScheme(pen.TypedUID.SchemeReference);
                            if (peninstance != null)
                            {
                                if (peninstance.PensionType == PensionTypes.NonQualifyingEstablished)
                                {
                                    pen.PrimaryScheme = true;
                                    first = pen;
                                    break;
                                }
                                else
                                {
                                    if (peninstance.PensionType != PensionTypes.NonQualifyingAVC && first == null)
                                    {
                                        pen.PrimaryScheme = true;
                                        first = pen;
                                    }

                                }
                            }
                        }
                        if (first != null)
                        {
                            unitOfWork.Update(first);
                        }
                    }
                }

                // An enrolment record of type StillActive is added for every outcome except
                // DidNotNeedToReEnrol, dated by the leaving date or, when that is null, by the
                // deferred leaving date.
                if (aeStatus != AutoEnrolmentStatus.DidNotNeedToReEnrol)
                {
                    var autoenSvc = base.ServiceLocator.Get<IAutoenrolmentService>();
                    autoenSvc.AddEmployeeAutoEnrolment(employee, pensionSchemeUid, optOutNoticeReceived
                        , EmployeeAutoEnrolmentType.StillActive, employeePension.LeftScheme ?? employeePension.DeferredLeftScheme);
                }
            }
            else if (aeStatus != AutoEnrolmentStatus.OptedOut)
            {
                // Reached only when no active membership exists; a caller already asking for
                // OptedOut gets no error logged.
                Log(new ValidationResult(-1, "Employee not in pension scheme.", ValidationResultType.Error, null, null));
            }
        }
        /// <summary>
        /// Records an opt-out without touching pension amounts or dates. For a found employee with
        /// an OptedOut status only, it adds a StillActive enrolment record with no leaving date and
        /// saves the status to the AE pay value when one exists.
        /// </summary>
        public void OptOutHillValleyEmployee(EmployeeIdentifier employeeUid,  PensionSchemeIdentifier pensionSchemeUid,
            AutoEnrolmentStatus aeStatus, DateTime optOutNoticeReceived, Company company)
        {
            var employee = company.Navigation.Employee(employeeUid);
            if (employee != null)
            {
                if (aeStatus == AutoEnrolmentStatus.OptedOut)
                {
                    var autoenSvc = base.ServiceLocator.Get<IAutoenrolmentService>();
                    autoenSvc.AddEmployeeAutoEnrolment(employee, pensionSchemeUid, optOutNoticeReceived
                             , EmployeeAutoEnrolmentType.StillActive, null);
                    //Always save AE Status to the AE Pay instance
                  
                        var unitOfWork = this.State.UnitOfWork;
                        var aePay = employee.Navigation.AePay();
                        if (aePay != null)
                        {
                            aePay.AutoEnrolmentStatus = aeStatus;
                            unitOfWork.Update(aePay);
                        }
                    
                }
            }
        }
      
    }

    /// <summary>
    /// For Employee opting into a pension scheme
    /// </summary>
    public class OptInService : BaseDomainService
    {
    }
}

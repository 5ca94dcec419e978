/*
 * Keeps worker postponements in step with the company's TPR staging date. When that date still
 * equals the date given, UpdateForWorkerPostponementDate removes effective-enrolment-date
 * postponements for workers with no update since their postponement period began and no sent
 * deferment notice, resetting their pay status to NotSet. Otherwise it re-postpones every current
 * employee, optionally snapping the date to the start of the worker's pay period.
 * FindRelativePostponementDate does that snapping for a single date, and GetEmployeePayPeriods
 * maps each payment period in use to its pay frequency.
 */
using System;
using SDK.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using System.Linq;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Calculation;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices
{
    public class PostponementService : BaseDomainService, IPostponementService
    {
        /// <summary>
        /// If an employee has been postponed with an effective stagingdate, and the stagingdate is still the same on the scheme, remove the 
        /// postponement instance and revert the status of the pay instance. If the company stagingdate has changed, postpone all employees with effective 
        /// stagingdate.
        /// </summary>
        /// <param name="company"></param>
        /// <param name="stagingDateAfterPostponement"></param>
        public void UpdateForWorkerPostponementDate(Company company, DateTime stagingDateAfterPostponement, bool alignToPrp=false, bool fromHillValley=false)
        {
            // The cast requires a TPR staging date; a null value throws before any work is done.
            DateTime tprStagingDate = (DateTime)company.TPRStagingDate;

            var settings = company.Navigation.AutoEnrolmentSetting();
            var unitOfWork = this.State.UnitOfWork;
            if (tprStagingDate == stagingDateAfterPostponement)
            {
                var postponements = company.Navigation.EmployeesPostponedByType(AEPostponementType.EffectiveEnrolmentDate); // effective enrolment
                // Postponements to remove are collected first and then deleted in a second pass.
                var removePostpone = new Dictionary<EmployeePostponement, IEmployee>();
                foreach (var postpone in postponements)
                {
                    var empAeId = postpone.TypedUID;
                    var employee = company.Navigation.Employee(empAeId.Reference);
                    if (employee != null)
                    {
                        var calculator = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
                        DateTime workerPeriodStart = DateTime.MinValue;
                        DateTime workerPeriodEnd = DateTime.MinValue;

                        var qe_period = employee.PayFrequency();
                        // With no process date this check is skipped and the worker is still
                        // considered; with one, the worker must have a tax period containing it
                        // for this frequency.
                        if (!company.CurrentProcessDate.HasValue 
                            || calculator.FindTaxPeriod(qe_period
                            , (DateTime)company.CurrentProcessDate, ref workerPeriodStart, ref workerPeriodEnd))
                        {
                            DateTime workerPeriodStart2 = DateTime.MinValue;
                            DateTime workerPeriodEnd2 = DateTime.MinValue;

                            // Locates the pay period holding the postponement start; workers whose
                            // start falls in no period stay postponed.
                            if (calculator.FindTaxPeriod(qe_period, empAeId.PostponementStart, ref workerPeriodStart2, ref workerPeriodEnd2))
                            {
                                bool wasResponsibleJobHolderWithinCurrentTaxYear = false;
                                var _UpdateHistory = employee.Navigation.UpdateSummaries();
                                if (_UpdateHistory != null && _UpdateHistory.Count > 0)
                                {
                                    foreach (var summary in _UpdateHistory)
                                    {
                                        // Any update summary processed on or after the start of
                                        // that period means the worker has been processed since
                                        // postponement, so the postponement stays.
                                        if (summary.ProcessDate >= workerPeriodStart2)
                                        {
                                            wasResponsibleJobHolderWithinCurrentTaxYear = true; // they have been a responsible jobholder in the current tax year.
                                            break;
                                        }
                                    }
                                }

                                bool had_deferment_correspondence_sent_or_due = false;
                                if (!wasResponsibleJobHolderWithinCurrentTaxYear)
                                {
                                    var letters = company.Navigation.EmployeeNotices()
                                       .Where(l => l.EmpReference == empAeId.Reference).ToList();

                                    if (letters != null && letters.Count > 0)
                                    {
                                        // Only deferment notices with a SentBy value count; unsent
                                        // ones do not block removal.
                                        if (letters.Any(letter => letter.InformationType
                                        == AEInformationGiven.Deferment
                                        && letter.SentBy != null))
                                        {
                                            had_deferment_correspondence_sent_or_due = true;
                                        }
                                    }

                                }

                                if (!wasResponsibleJobHolderWithinCurrentTaxYear && !had_deferment_correspondence_sent_or_due)
                                {
                                    removePostpone.Add(postpone, employee);
                                }
                            }
                        }
                    }
                }

                if (removePostpone.Count > 0)
                {
                    foreach (var empPostponeEnrollDate in removePostpone)
                    {
                        var employee = empPostponeEnrollDate.Value;
                        unitOfWork.Delete(empPostponeEnrollDate.Key);

                        // When GetOrCreatePayValue(false) returns null, the postponement is still
                        // deleted but no status is reset.
                        var ePay = employee.GetOrCreatePayValue(false);
                        if (ePay != null)
                        {
                            ePay.AutoEnrolmentStatus = AutoEnrolmentStatus.NotSet;
                            unitOfWork.Update(ePay);
                        }
                    }
                }
            }
            
            else
            {
                //The tpr staging date has changed, postpone effective enrolment date workers where worker is still employed
                //Postpone all employees and also set their postponement start date to the re-calculated effective enrolment date
                foreach (var employee in company.Navigation.Employees())
                {
                    // Only workers with a start date and no end date qualify; normally they must
                    // also have started on or before the TPR staging date, while fromHillValley
                    // drops that limit.
                    if (employee.WorkStartDate != null 
                        && employee.WorkEndDate == null 
                        && (((DateTime)employee.WorkStartDate) <= tprStagingDate || fromHillValley))
                    {
                        DateTime effectiveStagnDate = stagingDateAfterPostponement;
                        if (alignToPrp)
                        {
                            //get start of tax year:
                            DateTime prpStart1 = company.StartOfCurrentTaxYear();
                            // When the new date is after 5 April and the old staging date is
                            // before 6 April (comparing month and day only), and the current tax
                            // year began before the old staging date, the calculator starts one
                            // year later.
                            if (stagingDateAfterPostponement.Month > 4 || 
                                (stagingDateAfterPostponement.Month == 4 && stagingDateAfterPostponement.Day > 5))
                            {
                                if (tprStagingDate.Month < 4 || (tprStagingDate.Month == 4 && tprStagingDate.Day < 6))
                                {
                                    if (prpStart1 < tprStagingDate)
                                    {
                                        prpStart1 = prpStart1.AddYears(1);
                                    }
                                }
                            }

                            var calculator = AETaxPeriodCalculator.GetInstance(prpStart1);
                            DateTime workerPeriodStart = DateTime.MinValue;
                            DateTime workerPeriodEnd = DateTime.MinValue;

                            QualifyingEarningsPeriod qe_period = employee.PayFrequency();
                            // Workers with no tax period holding the new date are skipped
                            // entirely, rather than postponed with the unaligned date.
                            if (!calculator.FindTaxPeriod(qe_period, stagingDateAfterPostponement, ref workerPeriodStart, ref workerPeriodEnd))
                            {
                                continue; // don't amend the effective enrolment date
                            }
                            else
                            {
                                // The date snaps back to the start of the worker's pay period that
                                // holds it.
                                effectiveStagnDate = workerPeriodStart;
                            }
                        }

                        employee.PostponeEmployee (company, settings, AEPostponementType.EffectiveEnrolmentDate,
                            effectiveStagnDate, true, fromHillValley);
                    }
                }       
            }
            
        }

        /// <summary>
        /// Returns one entry per payment period in use, taken from its first employee, so every
        /// worker sharing a period is assumed to share its frequency; no employees gives an empty
        /// dictionary.
        /// </summary>
        public Dictionary<EmployeePaymentPeriod, QualifyingEarningsPeriod> GetEmployeePayPeriods(Company company)
        {
            return company.Navigation.Employees()
                .GroupBy(emp => emp.PaymentPeriod)
                .Select(emp => emp.First()) // this doesn't matter which employee is picked.
                .ToDictionary(emp => emp.PaymentPeriod, emp => emp.PayFrequency());
        }

        public void FindRelativePostponementDate (ref DateTime? postponeDate, QualifyingEarningsPeriod qualEarningsPeriod)
        {
            if (!postponeDate.HasValue)
            {
                return;
            }

            // Tax years start on 6 April, so dates from January to March, or from 1 to 5 April,
            // belong to the year that began the previous April.
            DateTime startOfTaxYearForPostponeDate = new DateTime(postponeDate.Value.Year, 4, 6);
            if (postponeDate.Value.Month < 4)
            {
                startOfTaxYearForPostponeDate = startOfTaxYearForPostponeDate.AddYears(-1);
            }
            else if (postponeDate.Value.Month == 4)
            {
                if (postponeDate.Value.Day < 6)
                {
                    startOfTaxYearForPostponeDate = startOfTaxYearForPostponeDate.AddYears(-1);
                }
            }

            var calculator = AETaxPeriodCalculator.GetInstance(startOfTaxYearForPostponeDate);
            DateTime start = DateTime.MaxValue;
            DateTime end = DateTime.MaxValue;
            // If no period is found, the date stays as given.
            if (calculator.FindTaxPeriod(qualEarningsPeriod, postponeDate.Value, ref start, ref end))
            {
                postponeDate = start;
            }
        }
        /// <summary>
        /// Snaps the date only when useRelativePostponementDate is set and a date is present, then
        /// raises a snapped date that is earlier than the TPR staging date up to that date.
        /// </summary>
        public void FindRelativePostponementDate(ref DateTime? postponeDate, QualifyingEarningsPeriod qualEarningsPeriod,DateTime? tprStagingDate, bool useRelativePostponementDate)
        {
            if (useRelativePostponementDate && postponeDate.HasValue)
            {
                FindRelativePostponementDate(ref postponeDate, qualEarningsPeriod);
                if (postponeDate.HasValue && tprStagingDate != null && postponeDate.Value < (DateTime)tprStagingDate)
                {
                    postponeDate = (DateTime)tprStagingDate;
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Domain service for cyclical re-enrolment: works out the company's phase, the first free
    /// date, which employees are eligible, and keeps the history records.
    /// </summary>
    public class CyclicalReEnrolmentService : BaseDomainService, ICyclicalReEnrolmentService
    {
        /// <summary>
        /// Calculates the CR Phase of the company.
        /// 
        /// CR Phases:
        ///  - Pre Info:
        ///     * [ProcessDate] and [CR Details]  
        /// 
        ///  - Info: 
        ///     * No employee meets the criteria within the CR Details Period Start/End range
        ///     * [ProcessDate] >= [CR Details Prompt Start/End] < [CR Details Window]
        /// 
        ///  - Critical: 
        ///     * At least 1 employee meets the criteria within the CR Details Period Start/End range
        /// 
        ///  - Post Critical (Window):
        ///     * [FirstFreeDate] <= [CR Details Window]
        /// 
        ///  - Post Critical (Ages):
        ///     * [FirstFreeDate] > [CR Details Window]
        /// </summary>
        /// <param name="company"></param>
        /// <param name="crDetails"></param>
        /// <param name="firstFreeDate"></param>
        /// <param name="employeeIds"></param>
        /// <returns></returns>
        public CyclicalReEnrolmentPhase GetPhase(Company company, CyclicalReenrolmentDetailsHistory crDetails, DateTime firstFreeDate, List<int> employeeIds)
        {
            // Without a process date or populated CR settings there is nothing to compare against,
            // so the company stays PreInfo. This guard also comes before every .Value read on
            // crDetails further down.
            if (company.CurrentProcessDate.HasValue == false || !crDetails.AreCyclicalReenrolmentSettingsPopulated)
            {
                return CyclicalReEnrolmentPhase.PreInfo;
            }

            // While the first free date is on or before the CR date the company is still ahead of
            // re-enrolment. Once it passes, the phase depends only on whether it also passed the
            // window end.
            if (firstFreeDate <= crDetails.CRDate.Value)
            {
                // Critical takes precedence over Info. If any employee's pay reference period
                // holds the CR date, the prompt-start check is never reached.
                if (DoAnyEmployeesNeedAssessingForReenrolment(company, crDetails, employeeIds))
                {
                    return CyclicalReEnrolmentPhase.Critical;
                }
                
                // Within the pre-CR range, a process date before the prompt start falls through to
                // the PreInfo return at the end.
                if (company.CurrentProcessDate.Value >= crDetails.PromptStart.Value)
                {
                    return CyclicalReEnrolmentPhase.Info;
                }
            }
            else if (firstFreeDate <= crDetails.WindowEnd.Value)
            {
                return CyclicalReEnrolmentPhase.PostCriticalInCRWindow;
            }
            else
            {
                return CyclicalReEnrolmentPhase.PostCriticalAfterCRWindow;
            }

            // This is reached only when the first free date is on or before the CR date, no
            // employee is due, and the process date is before the prompt start.
            return CyclicalReEnrolmentPhase.PreInfo;
        }

        /// <summary>
        /// Returns the first date that should be used when bringing in the Employees on the CR for an existing Company.
        /// First Free Date: The start date of the Pay Reference Period in which the Process Date falls
        /// </summary>
        /// <param name="company"></param>
        /// <param name="windowStart"></param>
        /// <returns></returns>
        public DateTime GetFirstFreeCyclicalDate(Company company, DateTime windowStart)
        {
            // The window start is always a candidate, so the result is never earlier than
            // windowStart's date.
            var dateTimes = new List<DateTime?> { windowStart.Date };
            
            var employeesLastUpdated = new List<EmployeeLastUpdated>(company.Navigation.GetActiveUKEmployeeLastUpdated());
            // Each distinct payment period adds one candidate: the start of the pay reference
            // period that holds the process date. If there are no active UK employees, only the
            // window start is left.
            var employees = employeesLastUpdated.ConvertAll(c => c.PaymentPeriod).Distinct();

            var processDate = company.CurrentProcessDate;
            foreach (var frequency in employees)
            {
                var period = frequency.EarningsPeriodFromPaymentPeriod();
                // A company with no process date adds no candidate here, so the window start is
                // used.
                if (processDate.HasValue)
                {
                    dateTimes.Add(processDate.Value.StartDateOfPayReferencePeriod(period));
                }
            }
            
            try
            {
                // Checking on the token is suspended only around this lookup. The finally block
                // turns it back on even if the lookup throws.
                State.Token.SuspendChecking();
                var latestEmployeesUpdatedAfter = company.Navigation.GetLatestUKEmployeeUpdateEndingAfter(AEDateCalculator.LatestOf(dateTimes.ToArray()));
                if (latestEmployeesUpdatedAfter.HasValue)
                {
                    // This moves the date past the latest employee update ending after the current
                    // candidate. The day after it is used, so a period that is already taken is
                    // not reused.
                    dateTimes.Add(latestEmployeesUpdatedAfter.Value.AddDays(1).Date);
                }
            }
            finally
            {
                State.Token.EnableChecking();
            }

            return AEDateCalculator.LatestOf(dateTimes.ToArray());
        }

        /// <summary>
        /// Calculates if any of the employees need reassessment for reenrolment 
        /// Based upon company's payment frequency, cr date and process date
        /// </summary>
        /// <param name="company"></param>
        /// <param name="crDetails"></param>
        /// <param name="employeeIds"></param>
        /// <returns></returns>
        public bool DoAnyEmployeesNeedAssessingForReenrolment(Company company, CyclicalReenrolmentDetailsHistory crDetails, List<int> employeeIds)
        {
            // A null employee list, or a company with no process date, means nobody needs
            // assessing.
            if (company.CurrentProcessDate.HasValue && employeeIds != null)
            {
                // Each pay frequency is checked on its own. Only frequencies that some listed
                // employee actually has are compared, and the CR date must fall in the same pay
                // reference period as the process date for that frequency. The first match returns
                // true.
                if (company.Navigation.AnyEmployeesWithPayFrequency(EmployeePaymentPeriod.Monthly, employeeIds.ToArray()))
                {
                    // crDetails.CRDate.Value is read without a check, so the caller must pass
                    // details whose CR date is set.
                    if (crDetails.CRDate.Value.InSamePayReferencePeriod(company.CurrentProcessDate.Value, QualifyingEarningsPeriod.Monthly))
                    {
                        return true;
                    }
                }
                
                if (company.Navigation.AnyEmployeesWithPayFrequency(EmployeePaymentPeriod.Weekly, employeeIds.ToArray()))
                {
                    if (crDetails.CRDate.Value.InSamePayReferencePeriod(company.CurrentProcessDate.Value, QualifyingEarningsPeriod.Weekly))
                    {
                        return true;
                    }
                }

                if (company.Navigation.AnyEmployeesWithPayFrequency(EmployeePaymentPeriod.Fortnightly, employeeIds.ToArray()))
                {
                    if (crDetails.CRDate.Value.InSamePayReferencePeriod(company.CurrentProcessDate.Value, QualifyingEarningsPeriod.Fortnightly))
                    {
                        return true;
                    }
                }
              
                if (company.Navigation.AnyEmployeesWithPayFrequency(EmployeePaymentPeriod.FourWeekly, employeeIds.ToArray()))
                {
                    if (crDetails.CRDate.Value.InSamePayReferencePeriod(company.CurrentProcessDate.Value, QualifyingEarningsPeriod.FourWeekly))
                    {
                        return true;
                    }
                }

                if (company.Navigation.AnyEmployeesWithPayFrequency(EmployeePaymentPeriod.Annual, employeeIds.ToArray()))
                {
                    if (crDetails.CRDate.Value.InSamePayReferencePeriod(company.CurrentProcessDate.Value, QualifyingEarningsPeriod.Annual))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Re-enrols a collection of employees
        /// </summary>
        /// <param name="company"></param>
        /// <param name="employees"></param>
        /// <param name="cyclicalDate"></param>
        /// <returns></returns>
        public bool ReenrolEmployees(Company company, ICollection<IEmployee> employees, DateTime cyclicalDate)
        {
            var settings = company.Navigation.AutoEnrolmentSetting();
            foreach (var employee in employees)
            {
                // The scheme comes from the employee's default. ReenrolEmployee does nothing when
                // the scheme UID is null, but AddReenrolmentNotice still runs.
                var pensionScheme = settings.GetDefaultPensionScheme(employee.TypedUID);
                ReenrolEmployee(company, employee, pensionScheme.TypedUID, cyclicalDate);
                employee.AddReenrolmentNotice(cyclicalDate, pensionScheme.TypedUID);
            }

            // This always returns true. Failures show up as exceptions, not as a false result.
            return true;
        }
        
        /// <summary>
        /// Re-enrols an employee
        /// </summary>
        /// <param name="company"></param>
        /// <param name="employee"></param>
        /// <param name="pensionUid"></param>
        /// <param name="cyclicalDate"></param>
        public void ReenrolEmployee(Company company, IEmployee employee, PensionSchemeIdentifier pensionUid, DateTime cyclicalDate)
        {
            if (employee != null && pensionUid != null)
            {
                // The pension is added before the auto-enrolment record, and both use cyclicalDate
                // as the re-enrolment date.
                ServiceLocator.Get<IEmployeePensionService>().AddPension(employee, pensionUid, company, true, cyclicalDate);
                ServiceLocator.Get<IAutoenrolmentService>().AddEmployeeAutoEnrolment(employee, pensionUid, cyclicalDate, EmployeeAutoEnrolmentType.CyclicalReenrolled);
                var aePay = employee.Navigation.AePay();
                if (aePay != null)
                {
                    // The status is only changed when the employee has an AePay record.
                    aePay.AutoEnrolmentStatus = AutoEnrolmentStatus.RearrangedOtherEmployerQualifyingScheme;
                    State.UnitOfWork.Update(aePay);
                }
            }
        }

        /// <summary>
        /// Returns an collection of employees for Reenrol selection grid
        /// </summary>
        /// <param name="employees"></param>
        /// <param name="cyclicalDate"></param>
        /// <param name="processDate"></param>
        /// <param name="excludeOptedOut"></param>
        /// <returns></returns>
        public List<IEmployee> GetEmployeesForReEnrolment(ICollection<IEmployee> employees, DateTime cyclicalDate, DateTime processDate, bool excludeOptedOut)
        {
            return GetEmployeesForReEnrolment(employees, new CyclicalReEnrolmentInclusionRules(cyclicalDate, processDate, excludeOptedOut));
        }

        /// <summary>
        /// Returns an collection of employees for Reenrol selection grid
        /// </summary>
        /// <param name="employees"></param>
        /// <param name="rules"></param>
        /// <returns></returns>
        public List<IEmployee> GetEmployeesForReEnrolment(ICollection<IEmployee> employees, ICyclicalReEnrolmentInclusionRules rules)
        {
            var gridEmployees = new List<IEmployee>();
            foreach (var employee in employees)
            {
                // Every rule must pass. The && short-circuits, so a later rule runs only for
                // employees who passed all the earlier ones.
                if (rules.IsEligibleJobHolder(employee) 
                    && rules.IsUKWorker(employee)
                    && rules.IsActive(employee)
                    && rules.WithinAgeRange(employee)
                    && rules.NotInAQualifyingPensionScheme(employee)
                    && rules.HasNoEmployeeExclusions(employee)
                    && rules.HasNoCompanyExclusions(employee)
                    && rules.IsNotCurrentlyPostponed(employee))
                {
                    gridEmployees.Add(employee);
                }
            }

            return gridEmployees;
        }
        
        /// <summary>
        /// Return  true if the first Cyclical Reenrolment History Record is created
        /// </summary>
        /// <param name="company"></param>
        /// <param name="stagingDate"></param>
        /// <returns></returns>
        public bool CreateFirstCyclicalHistoryRecord(Company company, DateTime? stagingDate)
        {
            // The first record is created only when the company has no CR history and a staging
            // date is given, so calling this again adds nothing.
            if (company.Navigation.CyclicalReenrolmentDetailsCount() == 0 && stagingDate != null)
            {
                var crHistory = new CyclicalReenrolmentDetailsHistory(State)
                {
                    CRDate = null,
                    CRPeriodStart = stagingDate,
                    CRSettingsConfirmed = false,
                    InfoPromptShown = false,
                    ExcludeOptOutEmployeesFromCR = false,
                    ShowReenrolmentPrompt = 6,
                    CRPeriodEnd = GetCrPeriodEnd(stagingDate.Value)
                };

                crHistory.TypedUID.AnniversaryDate = GetNextCrAnniversaryDate(stagingDate.Value);
                State.UnitOfWork.Add(crHistory);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the Cyclical HistoryRecord
        /// </summary>
        /// <param name="company"></param>
        /// <param name="stagingDate"></param>
        /// <param name="deleteCyclicalHistory"></param>
        public void UpdateCyclicalHistoryRecord(Company company, DateTime? stagingDate, bool deleteCyclicalHistory)
        {
            // This acts only when a staging date is given and it differs from the company's
            // existing TPR staging date.
            if (stagingDate.HasValue && company.TPRStagingDate != null && stagingDate != company.TPRStagingDate)
            {
                //check if there are any other CR histories and delete them
                var latestCrHistory = company.Navigation.NearestCyclicalReenrolmentDetails(stagingDate);

                var allOtherCrHistories = company.Navigation.GetCyclicalReenrolmentDetailsHistory();
                // When asked to delete, every history record goes. Otherwise only the nearest
                // record is removed.
                if (allOtherCrHistories != null && deleteCyclicalHistory)
                {
                    foreach (var history in allOtherCrHistories)
                    {
                        State.UnitOfWork.Delete(history);
                    }
                }
                else if (latestCrHistory != null)
                {
                    State.UnitOfWork.Delete(latestCrHistory);
                }

                // The nearest record is deleted and then added again, reset against the new
                // staging date, so one record for the new date always remains.
                if (latestCrHistory != null)
                {
                    latestCrHistory.CRDate = null;
                    latestCrHistory.CRSettingsConfirmed = false;
                    latestCrHistory.TypedUID.AnniversaryDate = GetNextCrAnniversaryDate(stagingDate.Value);
                    latestCrHistory.CRPeriodStart = stagingDate.Value;
                    latestCrHistory.CRPeriodEnd = GetCrPeriodEnd(stagingDate.Value);
                    State.UnitOfWork.Add(latestCrHistory);
                }
            }
        }

        /// <summary>
        /// Returns the start and end date of the cyclical period for Staging
        /// </summary>
        /// <param name="newCrDate"></param>
        /// <param name="crPeriodStart"></param>
        /// <param name="crPeriodEnd"></param>
        public void GetCyclicalReenrolmentPeriod(DateTime? newCrDate, out DateTime? crPeriodStart, out DateTime? crPeriodEnd)
        {
            crPeriodStart = null;
            crPeriodEnd = null;
            if (newCrDate != null)
            {
                crPeriodStart = GetCrPeriodStart(newCrDate.Value);
                crPeriodEnd = GetCrPeriodEnd(newCrDate.Value);
            }
        }

        public DateTime GetCrPeriodStart(DateTime crDate)
        {
            // The period starts five months after the CR date, for example 1 Mar 2020 gives 1 Aug
            // 2020.
            return crDate.AddMonths(5);
        }

        public DateTime GetCrPeriodEnd(DateTime crDate)
        {
            // The period ends the day before three years and five months after the CR date, for
            // example 1 Mar 2020 gives 31 Jul 2023.
            return crDate.AddYears(3).AddMonths(5).AddDays(-1);
        }
        
        public DateTime GetNextCrAnniversaryDate(DateTime crDate)
        {
            // Re-enrolment recurs every three years, for example 1 Mar 2020 gives 1 Mar 2023.
            return crDate.AddYears(3);
        }
    }
}

/*
 * Runs the auto-enrolment assessment over a company's employees and records which ones changed.
 * AssessEmployees splits the employees into batches of 500. For each batch it builds an employee
 * cache, runs the scope's task paralleliser over the batch, and then detaches the cache. Each
 * employee is projected into an EmployeeAssessment by a compiled mapping. AssessEmployee then
 * takes the employee through change detection, pension attachment, jobholder status, opt-in
 * history, postponement, status determination, correspondence and persistence, in that order.
 * Employees whose status changed have their reference added to the shared Assessment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE
    {
        /// <summary>
        /// Cuts the list into consecutive ranges of at most size items, so 1201 items become ranges
        /// of 500, 500 and 201. An empty list gives no batches. Size must be positive, because with
        /// zero, i never advances.
        /// </summary>
        internal static List<List<T>> SplitList<T>(List<T> me, int size = 500)
        {
            var list = new List<List<T>>();
            for (int i = 0; i < me.Count; i += size)
            {
                list.Add(me.GetRange(i, Math.Min(size, me.Count - i)));
            }

            return list;
        }

        public Assessment AssessEmployees(ICommandScope scope, ICollection<IEmployee> employees, Company company)
        {
            var results = new Assessment();

            // A null or empty collection, or a company that cannot be assessed, returns an empty
            // Assessment.
            if (employees != null && employees.Count > 0)
            {
                if (scope.Services.Get<IAssessmentService>().CanAssess(company))
                {
                    var total = employees.Count;
                    var index = 0;
                    var taxPeriod = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
                    // The projection expression is compiled once here so that every employee in
                    // every batch reuses the same delegate.
                    Func<IEmployee, EmployeeAssessment> employeeAssessmentFunc = EmployeeAssessmentMapping.ToProjection(scope.State).Compile();

                    // The paralleliser's Multithreaded flag is saved and switched off for the run,
                    // then restored once all batches are done.
                    var multithreaded = scope.State.TaskParalleliser.Multithreaded;
                    scope.State.TaskParalleliser.Multithreaded = false;
                    TaskParalleliser.Options options = new TaskParalleliser.Options() { IteratorThreshold = 16, PoolSize = 16 };
                    IEmployeeService employeeService = scope.Services.Get<IEmployeeService>();

                    //This batches up the employees into 500 records and then assesses them.
                    List<List<IEmployee>> batches = SplitList(employees.ToList());
                    foreach (List<IEmployee> batch in batches)
                    {
                        // The cache covers only the current batch. It is built before the ForEach
                        // and detached right after it, so the next batch starts with its own
                        // cache.
                        employeeService.BuildAndAttachCache(company, batch, false);
                        scope.State.TaskParalleliser.ForEach(
                        batch,
                        options, (employee, cancel) =>
                        {
                            var employeeName = string.Format("{0} {1}", employee.Forename, employee.Surname);
                            // Get all the necessary projections needed:
                            EmployeeAssessment empAssessment = employeeAssessmentFunc(employee);

                            // When the projection is null the employee is skipped with no progress
                            // event, but index still advances so the count stays aligned with
                            // total.
                            if (empAssessment != null)
                            {
                                // results is passed by ref, and AssessEmployee adds the employee's
                                // reference to results.Modified when its status changed.
                                AssessEmployee(scope, employee, empAssessment, company, taxPeriod, ref results);
                                // The progress value is index before it is incremented, so the
                                // first employee reports 0 of total.
                                RaiseProgressionEvent(index, total, "AssessEmployees", string.Format("Assessed {0}", employeeName));
                            }
                            index++;
                        });
                        employeeService.DetachCache(batch);
                    }
                    scope.State.TaskParalleliser.Multithreaded = multithreaded;
                }
            }
            return results;
        }

        public void AssessEmployee(ICommandScope scope, IEmployee employee, EmployeeAssessment employeeAssessment, Company company, AETaxPeriodCalculator taxPeriod, ref Assessment result)
        {
            IAssessmentService assessmentService = scope.Services.Get<IAssessmentService>();
            IEmployeeService employeeService = scope.Services.Get<IEmployeeService>();

            // If this is null, something has gone badly wrong.
            if (employeeAssessment == null)
            {
                return;
            }

            // Don't assess leavers or opt-outs. 
            if (assessmentService.IsEmployeeDisabled(employee, company))
            {
                return;
            }

            var identifier = employee.TypedUID;
            // The pay record can be null. Change detection and the snapshot below still run, and
            // the method returns just after.
            EmployeeAEPay employeeAEPay = employee.GetOrCreatePayValue(false);

            // A clone taken before any change, compared at the end so the unit of work is only
            // updated when the pay record actually differs.
            var originalAEPay = employeeAEPay == null ? null : (EmployeeAEPay)employeeAEPay.Clone();
            DateTime currentDate = company.CurrentProcessDate.Value;
            DateTime taxPeriodStartDate;
            DateTime taxPeriodEndDate;
            // Fills in the start and end dates of the tax period that contains the company's
            // current process date for this employee.
            employee.GetStartAndEndTaxPeriodDates(taxPeriod, currentDate, out taxPeriodStartDate, out taxPeriodEndDate);

            // Change detection runs before the null pay check, so it happens even for employees
            // without a pay record. Its return value is not used.
            employeeAssessment.HasEmployeeChanged(company, taxPeriodStartDate, taxPeriodEndDate, currentDate);

            if (employeeAEPay == null)
            {
                return;
            }

            //Attach staging pension to employee for calculation of enrolment date.
            using (State.Profile("Attach Pension"))
            {
                employeeService.AttachPension(employee, employeeAssessment, taxPeriodEndDate, currentDate, company.Navigation.PensionSchemes());
            }

            // try to get a status
            AutoEnrolmentStatus aeStatus = employeeAEPay.AutoEnrolmentStatus;
            // Left null here and filled by GetAutoEnrolmentStatus through ref, then passed on to
            // the correspondence check.
            PensionSchemeIdentifier defaultPension = null;

            JobHolderStatus jhStatus;
            using (State.Profile("Get jobholder status"))
            {
                jhStatus = employee.GetJobHolderStatus(company);
            }

            using (State.Profile("DetermineIfEmployeeHasPreviouslyOptedIn"))
            {
                // Also passes the start dates of the first and second pay periods after the
                // current process date, worked out from the employee's pay frequency.
                assessmentService.DetermineIfEmployeeHasPreviouslyOptedIn(employee, jhStatus, taxPeriodStartDate, AEDateCalculator.StartDateOfFuturePeriod(company.CurrentProcessDate.Value, employee.PayFrequency(), 1), AEDateCalculator.StartDateOfFuturePeriod(company.CurrentProcessDate.Value, employee.PayFrequency(), 2));
            }

            var settings = company.Navigation.AutoEnrolmentSetting();

            // If the employee pay period is before TPR staging date, return
            if (settings.TPRStagingDate != null && taxPeriodEndDate < settings.TPRStagingDate.Value)
            {
                return;
            }

            //Determine New Employee Status
            using (State.Profile("Postpone Employee if appropriate"))
            {
                // Postponement can change aeStatus through ref before the status is determined, so
                // the order of these two calls matters.
                assessmentService.PostponeEmployee(employee, settings, company, taxPeriodStartDate, taxPeriodEndDate, ref aeStatus);
            }

            var wasPostponed = false;
            bool isChanged;
            using (State.Profile("GetAEStatus"))
            {
                // isChanged comes from status determination and can be updated again by
                // UpdateAlreadyAssessedEmployee.
                isChanged = assessmentService.GetAutoEnrolmentStatus(ref aeStatus, employee, employeeAssessment, employeeAEPay, company, taxPeriodEndDate, ref wasPostponed, ref defaultPension);
            }

            // Both statuses are written together whenever either one differs from the stored
            // value.
            if (employeeAEPay.AutoEnrolmentStatus != aeStatus || employeeAEPay.JobHolderStatus != jhStatus)
            {
                employeeAEPay.AutoEnrolmentStatus = aeStatus;
                employeeAEPay.JobHolderStatus = jhStatus;
            }

            using (State.Profile("Update already assessed employee"))
            {
                assessmentService.UpdateAlreadyAssessedEmployee(employee, employeeAEPay, company, aeStatus, jhStatus, taxPeriodStartDate, taxPeriodEndDate, ref isChanged);
            }

            using (State.Profile("DetermineIfRequiresCorrespondence"))
            {
                assessmentService.DetermineIfRequiresCorrespondenceOnAssess(employee, company, aeStatus, jhStatus, taxPeriodStartDate, taxPeriodEndDate, wasPostponed, defaultPension);
            }

            // originalAEPay is not null here, because a null pay record has already returned.
            if (!employeeAEPay.Equals(originalAEPay))
            {
                using (State.Profile("EmployeeAEPaySummaries.Update"))
                {
                    State.UnitOfWork.Update(employeeAEPay);
                }
            }

            if (isChanged)
            {
                // Only a changed status adds the employee to Modified. A pay record that was
                // merely persisted is not reported.
                result.Modified.Add(identifier.Reference);
            }
        }
    }
}

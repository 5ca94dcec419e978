/*
 * Builds the per-employee views used for auto-enrolment screens. These include assessment rows
 * (opt-in/out rights, pension scheme, pay status, postponement details, refunds), Hill Valley
 * thumbnails, provider reference validation and update-history listings. For assessments, the
 * company's navigation data for all requested employees is fetched up front into one cache object.
 * Every employee shares that object while a task-paralleliser loop maps each employee, and the
 * cache is detached once the loop returns. Each mapped employee raises EmployeeRead and a
 * progression event. The loop checks the base service's cancellation state after each employee,
 * and a cancelled run yields an empty collection instead of partial results.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Navigation;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using Autoenrolment.DataProvision;
using SDK.CrossCutting;
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using LinqSpecs;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Performs all the employee extraction and mapping capabilities required by the UI and or API
    /// </summary>
    public class EmployeeService : BaseDomainService, IEmployeeService
    {
        /// <summary>
        /// Suggests a postponement end date for employees who already have an auto-enrolment row;
        /// see AttachPostponementValues. The parameterless constructor supplies the default
        /// calculator, and the internal constructor lets another one be injected.
        /// </summary>
        private readonly IPostponementDateCalculator _postponementDateCalculator;

        /// <summary>
        /// Raised inside the per-employee delegate of the paralleliser loop, so handlers can be
        /// called for several employees at overlapping times. The arguments carry the total
        /// employee count and a "Forename Surname" message, not a running index.
        /// </summary>
        public event EventHandler<EmployeeReadEventArgs> EmployeeRead;

        #region ctor
        /// <summary>
        /// Employee Service default initialisation.
        /// </summary>
        public EmployeeService() : this(new PostponementDateCalculator())
        {
        }

        /// <summary>
        /// The public constructor chains here with a new PostponementDateCalculator; other callers
        /// pass their own implementation.
        /// </summary>
        internal EmployeeService(IPostponementDateCalculator postponementDateCalculator)
        {
            _postponementDateCalculator = postponementDateCalculator;
        }
        #endregion

        /// <summary>
        /// Looks up the provider plugin whose name matches the enum's description and runs its
        /// reference validator. Returns string.Empty when there is no provider, no validator or no
        /// error; otherwise it returns the description of the first error only.
        /// </summary>
        public virtual string ValidateProvidersReference(AEProvider providerType, string reference)
        {
            //Get enrolment schema profile
            var cust = new PensionProviderManager(@"plugins");
            var provider = cust.Provider(providerType.GetDescription());
            if (provider == null) return string.Empty;

            var val = provider.GetContextFreeValidator<IPensionReferenceFieldsValidator>();
            if (val == null) return string.Empty;

            val.ValidateReferenceNumber(reference);
            var errors = val.Errors;
            // A null Errors collection counts the same as an empty one; later errors after the
            // first are not reported.
            return (!(errors?.Any() ?? false) ? string.Empty : errors.First().Description);
        }

        /// <summary>
        /// Fetches postponements, pensions, update histories, auto-enrolments, pay values, notices
        /// and pension histories for all given employees in one pass per kind of data. The results
        /// go into a single cache object that every employee's navigation then points at. Callers
        /// must pair this with DetachCache once the read is finished, as
        /// GetAllEmployeesWithPensionSchemes does around its parallel loop.
        /// </summary>
        public void BuildAndAttachCache(Projections.Company company, ICollection<IEmployee> employees, bool cacheUsedInReadOnlyOperation)
        {
            var cache = new EmployeeNavigationCacheObject();
            EmployeeIdentifier[] employeeIdentifiers = employees.Select(e => e.TypedUID).ToArray();
            cache.PostponementCollection = company.Navigation.EmployeePostponements(employeeIdentifiers);
            cache.EmployeePensions = company.Navigation.EmployeePensions(employeeIdentifiers);
            // MinValue to MaxValue requests every update history for these employees, with no date
            // filter.
            cache.AllUpdateHistories = company.Navigation.EmployeeUpdateHistories(DateTime.MinValue, DateTime.MaxValue, employeeIdentifiers);
            // Keeps one row per employee reference: the one with the latest ProcessDate. Example:
            // an employee with histories processed in January and March keeps only the March row.
            // On equal dates the first such row in the fetched order wins, because
            // OrderByDescending is stable.
            cache.LatestUpdateHistories = cache.AllUpdateHistories.GroupBy(e=>e.TypedUID.EmployeeReference).Select(f=>f.OrderByDescending(g=>g.ProcessDate).First()).ToList();
            cache.AutoEnrolments = company.Navigation.EmployeeAutoEnrolments(employeeIdentifiers);
            cache.AEPayCollection = company.Navigation.EmployeesPayValues(employeeIdentifiers);
            cache.AEInformation = company.Navigation.EmployeeWorkerNotices(employeeIdentifiers);
            cache.WorkerNotices = company.Navigation.WorkerNotices(employeeIdentifiers);
            cache.PensionHistories = company.Navigation.PensionHistories(employeeIdentifiers);
            // Read-only callers pass true so that the cache is flagged to return empty collections
            // for lookups it cannot find.
            cache.ReturnEmptyCollectionOnNotFound=cacheUsedInReadOnlyOperation;
            foreach (var employee in employees)
            {
                // The same cache instance is assigned to every employee, so all of them share one
                // set of prefetched collections.
                employee.Navigation.CacheObject = cache;
            }
        }

        /// <summary>
        /// Clears the shared cache reference set by BuildAndAttachCache from each employee's
        /// navigation.
        /// </summary>
        public void DetachCache(ICollection<IEmployee> employees)
        {
            foreach (var employee in employees)
            {
                employee.Navigation.CacheObject = null;
            }
        }
        /// <summary>
        /// Gets the employees for hill valley.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="employeeReferences">The employee references.</param>
        /// <returns></returns>
        public virtual ICollection<HillValleyEmployee> GetAllEmployeesForHillValley(Projections.Company company, List<int> employeeReferences = null)
        {
            // With no reference list, null is passed through so the navigation query is
            // unrestricted; otherwise only the listed employee references are requested.
            var employees = employeeReferences == null ? company.Navigation.EmployeesForHillValley(null) : company.Navigation.EmployeesForHillValley(employeeReferences.ToArray());
            // A null query result is passed back as null, not as an empty list.
            if (employees == null)
            {
                return null;
            }

            var employeeThumbnails = new BlockingCollection<HillValleyEmployee>();

            // The projection expression is compiled once per call and reused for every employee in
            // the loop.
            Func<IEmployee, HillValleyEmployee> createThumbnail = HillValleyEmployeeMapping.ToProjection(State).Compile();

            foreach (var employee in employees)
            {
                var employeeThumbnail = createThumbnail(employee);
                // Only pensions whose scheme reports itself as qualifying are kept on the
                // thumbnail.
                employeeThumbnail.EmployeeQualifyingSchemes = employee.Navigation.HillValleyPensions().Where(a => a.IsQualifyingScheme()).ToList();
                // Set Scheme Description from Pension Schemes
                foreach (var empPens in employeeThumbnail.EmployeeQualifyingSchemes)
                {
                    // The company's scheme list is read once per qualifying pension. First throws
                    // InvalidOperationException when no company scheme has the pension's
                    // reference.
                    var pensionSchemes = company.Navigation.PensionSchemes();
                    empPens.SchemeDescription =
                      pensionSchemes.Where(p => p.Reference == empPens.Reference)
                        .Select(p => p.PensionDescription)
                        .First();
                }
                employeeThumbnails.Add(employeeThumbnail);
            }

            // Copies the collected thumbnails into a plain list, in the order they were added.
            return employeeThumbnails.ToArray().ToList();
        }

        /// <summary>
        /// Gets the number of employees on a given pension scheme
        /// </summary>
        /// <param name="pensionSchemeReference"></param>
        /// <returns></returns>
        public virtual int GetEmployeeCountOnPensionScheme(Projections.Company company, PensionSchemeIdentifier pensionSchemeReference)
        {
            // Finds the scheme by PensionReference and counts its employee pensions. First throws
            // when the company has no scheme with that reference.
            return company.Navigation.PensionSchemes().First(p => p.TypedUID.PensionReference == pensionSchemeReference.PensionReference).Navigation.EmployeePensions(pensionSchemeReference).Count();
        }

        /// <summary>
        /// maxLength is used only when payroll ids are given; with a null list every company
        /// employee is assessed.
        /// </summary>
        public virtual ICollection<EmployeeAssessment> GetAllEmployeesWithPensionSchemes(Projections.Company company, int maxLength, List<string> payrollIds = null)
        {
            var employees = payrollIds == null ? company.Navigation.Employees() : company.Navigation.Employees(payrollIds.ToArray(), maxLength);
            return GetAllEmployeesWithPensionSchemes(company, employees);
        }

        public virtual ICollection<EmployeeAssessment> GetCurrentEmployeesWithPensionSchemesWithPayFrequencies(Projections.Company company, ICollection<EmployeePaymentPeriod> frequencies)
        {
            // The start of the current tax year and the requested pay frequencies are passed to
            // the navigation query that chooses which employees to assess.
            var employees = company.Navigation.EmployeesExcludingHistoricalLeaversWithPayFrequencies(company.StartOfCurrentTaxYear(), frequencies);
            return GetAllEmployeesWithPensionSchemes(company, employees);
        }

        public virtual ICollection<EmployeeAssessment> GetAllEmployeesWithPensionSchemes(Projections.Company company, List<int> employeeReferences = null)
        {
            // A null reference list assesses every employee of the company; otherwise only the
            // listed references are read.
            var employees = employeeReferences == null ? company.Navigation.Employees() : company.Navigation.Employees(employeeReferences.ToArray());
            return GetAllEmployeesWithPensionSchemes(company, employees);
        }

        /// <summary>
        /// Shared core of the public assessment overloads. Returns null when the employee query
        /// returned null. When the paralleliser reports a cancelled run, it returns an empty
        /// collection instead of the partial results.
        /// </summary>
        private ICollection<EmployeeAssessment> GetAllEmployeesWithPensionSchemes(Projections.Company company, ICollection<IEmployee> employees)
        {
            if (employees == null)
            {
                return null;
            }
            var employeeAssessmentSummaries = new BlockingCollection<EmployeeAssessment>();
            // Distinct ids let cost-centre and department names be fetched once for the whole
            // batch and then looked up per employee in memory.
            var costCentreIds = employees.Select(e => e.CostCentre).Distinct().ToList();
            var costCentres = company.Navigation.CostCentres(costCentreIds);
            var departmentIds = employees.Select(e => e.Department).Distinct().ToList();
            var departments = company.Navigation.Departments(departmentIds);
            // The tax period, process date, tax-year start and staging date are read once here, so
            // every parallel iteration works against the same company dates.
            var taxPeriod = AETaxPeriodCalculator.GetInstance(company.StartOfCurrentTaxYear());
            var currentProcessDate = company.CurrentProcessDate;
            var startOfCurrentTaxYear = company.StartOfCurrentTaxYear();
            var tprStagingDate = company.TPRStagingDate;

            // Compiled once so that the parallel delegate only invokes the mapping function.
            var employeeAssessmentFunc = EmployeeAssessmentMapping.ToProjection(State).Compile();

            var total = employees.Count;
            
            var options = new TaskParalleliser.Options
            {
                IteratorThreshold = 16,
                PoolSize = 16
            };

            var parallel = State.TaskParalleliser;

            //This is not strictly speaking a progression as we have to harvest all the data, assess all employees and then pro-rata and this
            //cannot be done on the Taskparalleliser or it will hit Timeout exceptions. So we read and then assess.
            BuildAndAttachCache(company,employees,true);
            // Each iteration maps one employee and fills its assessment, then adds it to the
            // thread-safe BlockingCollection. Completion order across iterations is not fixed, so
            // the returned list is not guaranteed to follow the input order.
            var result = parallel.ForEach(employees, options, (employee, cancel) =>
            {
                var employeeAssessment = employeeAssessmentFunc(employee);
                
                DateTime startOfPayRefPeriod;
                DateTime endOfPayRefPeriod;
                // The pay reference period bounds computed here feed every step below: opt-in/out,
                // pension, change detection, disabled status and postponement.
                employee.GetStartAndEndTaxPeriodDates(taxPeriod, currentProcessDate, out startOfPayRefPeriod, out endOfPayRefPeriod);
                using (State.Profile($"Building employeeAssessment {employeeAssessment.Forename} {employeeAssessment.Surname}"))
                {
                    using (State.Profile("AttachOptInOutStatus"))
                    {
                        bool canOptIn;
                        bool canOptOut;
                        bool canLeave;
                        // LastProcessedDate comes from the compiled mapping, so this must run
                        // after employeeAssessmentFunc has built the assessment.
                        AttachOptInOutStatus(employee, currentProcessDate, startOfCurrentTaxYear, startOfPayRefPeriod, endOfPayRefPeriod, employeeAssessment.LastProcessedDate, tprStagingDate, out canOptIn, out canOptOut, out canLeave);
                        employeeAssessment.CanOptIn = canOptIn;
                        employeeAssessment.CanOptOut = canOptOut;
                        employeeAssessment.CanLeave = canLeave;
                    }

                    using (State.Profile("AttachPension"))
                    {
                        // The company's pension schemes are requested again for each employee and
                        // passed in as the list of schemes to match against.
                        AttachPension(employee, employeeAssessment, endOfPayRefPeriod, currentProcessDate, company.Navigation.PensionSchemes());
                    }

                    using (State.Profile("AttachPayValues"))
                    {
                        AutoEnrolmentStatus aeStatus;
                        JobHolderStatus jhType;
                        // The AEStatus written here is read by AttachPostponementValues below, so
                        // this step has to stay ahead of it.
                        employee.GetPayValues(out aeStatus, out jhType);
                        employeeAssessment.AEStatus = aeStatus;
                        employeeAssessment.AEType = jhType;
                    }

                    using (State.Profile("GetCostCentreDescription"))
                    {
                        // The "as" casts give null when the stored id is not of the expected
                        // identifier type. A null or unmatched id produces string.Empty, not an
                        // exception.
                        employeeAssessment.CostCentreDescription = GetCostCentreDescription(employee.CostCentre as CostCentreIdentifier, costCentres);
                    }

                    using (State.Profile("GetDepartmentDescription"))
                    {
                        employeeAssessment.DepartmentDescription = GetDepartmentDescription(employee.Department as DepartmentIdentifier, departments);
                    }

                    using (State.Profile("HasEmployeeChanged"))
                    {
                        // currentProcessDate.Value throws InvalidOperationException if the company
                        // has no current process date.
                        employeeAssessment.HasEmployeeChanged(company, startOfPayRefPeriod, endOfPayRefPeriod, currentProcessDate.Value);
                    }
                    //get disabled status from infrastructure
                    using (State.Profile("EmployeeDisabled"))
                    {
                        employeeAssessment.EmployeeDisable = employee.EmployeeDisabled(startOfPayRefPeriod, endOfPayRefPeriod);
                    }

                    using (State.Profile("AttachPostponement"))
                    {
                        // Runs after the pay values step because it branches on AEStatus, and it
                        // also reads ChangedThisPeriod, WorkStartDate and DateOfBirth from the
                        // assessment.
                        AttachPostponementValues(employeeAssessment, employee, company,  startOfPayRefPeriod, endOfPayRefPeriod, taxPeriod);
                    }

                    employeeAssessment.HasOptedInInPrevious12Months = employee.HasOptedInInPrevious12Months();
                }
                var message = employeeAssessment.Forename + " " + employeeAssessment.Surname;
                if (EmployeeRead != null)
                {
                    // The count passed is the batch total, the same for every event, and the
                    // message identifies the employee just read.
                    EmployeeRead(this, new EmployeeReadEventArgs(employees.Count, message));
                }
                RaiseProgressionEvent(0, total, @"GetAllEmployeesWithPensionSchemes", string.Format("Read {0}", message));

                employeeAssessment.ValidationDescription = employee.GetValidationDescription(company);

                employeeAssessmentSummaries.Add(employeeAssessment);

                // Cancellation is checked only after the current employee has been added, so that
                // employee is kept. Signalling the token then makes the paralleliser report the
                // run as not completed.
                if (Cancelled())
                {
                    cancel.Cancel();
                }
            });
            // The shared cache is detached once ForEach returns, whether or not the run was
            // cancelled.
            DetachCache(employees);
            if (result)
            {
                // Copies the assessments into a list only for a completed run.
                return employeeAssessmentSummaries.ToArray().ToList();
            }

            // The query was cancelled
            return new Collection<EmployeeAssessment>();
        }


        /// <summary>
        /// Plain employee read, with no pension, pay or postponement data attached. A null
        /// reference list returns every employee of the company.
        /// </summary>
        public ICollection<IEmployee> GetAllEmployeesWithBasicInformation(Projections.Company company, List<int> employeeReferences = null)
        {
            ICollection<IEmployee> employees;

            using (State.Profile($"GetAllEmployeesWithBasicInformation"))
            {
                employees = employeeReferences == null ? company.Navigation.Employees() : company.Navigation.Employees(employeeReferences.ToArray());
            }

            return employees;
        }

        /// <summary>
        /// Fills postponement details only when the employee can currently be postponed. It sets
        /// the enrolment date and postponement end, the reason for postponement (with detail), and
        /// the gross earnings for last period, this period and the average. It expects AEStatus and
        /// the change flags to be set on the assessment already.
        /// </summary>
        public void AttachPostponementValues(IEmployeeAssessment employeeAssessment, IEmployee employee, 
            Projections.Company company, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, AETaxPeriodCalculator taxPeriod)
        {
            var enrolmentDate = employee.AutomaticEnrolmentDate(company);
            // When this is false the method returns without touching any other postponement field
            // on the assessment.
            employeeAssessment.CanPostpone = employee.CanBePostponed(AEPostponementType.PostponeDate, enrolmentDate, startOfPayRefPeriod, endOfPayRefPeriod, company.TPRStagingDate, false);
            if (employeeAssessment.CanPostpone)
            {
                var autoEnrolmentHistory = employee.Navigation.EmployeeAutoEnrolments(new EmployeeAutoEnrolmentSpecification().WithAutoEnrolmentType(EmployeeAutoEnrolmentType.AutoEnrolment));
                if (autoEnrolmentHistory != null && autoEnrolmentHistory.Count > 0)
                {
                    // Uses the most recently logged AutoEnrolment row when several exist.
                    var ae = autoEnrolmentHistory.OrderBy(x => x.TypedUID.DateLogged).Last(); //if they have more than 1 autoenrolment row we assume they've been postponed and reenrolled
                    employeeAssessment.EnrolmentDate = ae.TypedUID.DateLogged;
                    // EnrolmentDate is assigned just before this call, so the calculator sees the
                    // date from the latest auto-enrolment row.
                    employeeAssessment.PostponementEnd = _postponementDateCalculator.GetEligibleJobholderSuggestedPostponementDate(company, employeeAssessment, taxPeriod);
                }
                else if (employeeAssessment.AEStatus == AutoEnrolmentStatus.Postponed)
                {
                    var employeePostponements = employee.Navigation.Postponements();
                    if (employeePostponements != null && employeePostponements.Count > 0)
                    {
                        // Takes the postponement with the latest start date.
                        var lastPostponement = employeePostponements.OrderByDescending(x => x.TypedUID.PostponementStart).First();
                        // this is the date of last re-enrolment/ cancel - shown to the user as the date the employee was postponed
                        employeeAssessment.EnrolmentDate = lastPostponement.TypedUID.PostponementStart;

                        // The end shown is the day after the stored expiry; for example, an expiry
                        // on the 31st of a month becomes the 1st of the next month. A null expiry
                        // stays null.
                        employeeAssessment.PostponementEnd = lastPostponement.PostponementExpiry.HasValue ? lastPostponement.PostponementExpiry.Value.AddDays(1) : lastPostponement.PostponementExpiry;
                    }
                }
                // Only one reason is recorded, checked in this priority order: work start date
                // change, then pay spike, then date-of-birth change. For example, an assessment
                // flagged with both PaySpike and DoBChanged gets PaySpike.
                if ((employeeAssessment.ChangedThisPeriod & ChangeReason.WorkstartedDateChanged) == ChangeReason.WorkstartedDateChanged)
                {
                    employeeAssessment.PostponementReason = ChangeReason.WorkstartedDateChanged;
                    if (employeeAssessment.WorkStartDate != null)
                    {
                        // "d" formats with the short date pattern of the current culture.
                        employeeAssessment.PostponementReasonDetail = employeeAssessment.WorkStartDate.Value.ToString(@"d");
                    }
                }
                else if ((employeeAssessment.ChangedThisPeriod & ChangeReason.PaySpike) == ChangeReason.PaySpike)
                {
                    employeeAssessment.PostponementReason = ChangeReason.PaySpike;
                    employeeAssessment.PostponementReasonDetail = employee.FindPaySpikePayElement(company);
                }
                else if ((employeeAssessment.ChangedThisPeriod & ChangeReason.DoBChanged) == ChangeReason.DoBChanged)
                {
                    employeeAssessment.PostponementReason = ChangeReason.DoBChanged;
                    if (employeeAssessment.DateOfBirth != null)
                    {
                        employeeAssessment.PostponementReasonDetail = employeeAssessment.DateOfBirth.Value.ToString(@"d");
                    }
                }

                var updates = employee.Navigation.UpdateSummaries();
                
                if (updates.Count > 0)
                {
                    // get the gross from last update
                    var lastUpdate = updates.OrderBy(x => x.ProcessDate).Last();
                    // Gross is taken from the update with the latest ProcessDate; missing
                    // qualifying earnings count as 0.
                    employeeAssessment.PostponementLastPeriodGross = lastUpdate.QualifyingEarnings.GetValueOrDefault();
                }
                var currentProcessDate = company.CurrentProcessDate;
                if (currentProcessDate != null)
                {
                    DateTime startOfAverages = company.StartOfCurrentTaxYear();
                    // When processing in April, the averaging window starts one tax year earlier.
                    // With a tax year starting in April of year Y, the start moves back to April
                    // of year Y-1.
                    if (currentProcessDate.Value.Month == 4)
                    {
                        startOfAverages = startOfAverages.AddYears(-1);
                    }
                    // calculate the average gross
                    double averageGross = updates.Where(u => u.QualifyingEarnings != null && u.PeriodStart >= startOfAverages).Select(u => u.QualifyingEarnings).Average().GetValueOrDefault();

                    employeeAssessment.PostponementAverageGross = averageGross;

                    var payValues = employee.GetOrCreatePayValue(false);
                    // The current period's qualifying earnings come from the employee's pay value,
                    // with a missing value treated as 0.
                    employeeAssessment.PostponementThisPeriodGross = payValues.QualifyingEarnings.GetValueOrDefault();
                }
            }
        }

        /// <summary>
        /// Picks the employee's current pension and copies its scheme, opt-in/out request dates,
        /// contribution rates, amounts and refund totals onto the assessment. The selection is
        /// tried in order: the single active qualifying pension, the primary one among several, the
        /// latest AutomaticOptIn scheme, the AutoEnrolment scheme, and finally any active pension.
        /// The later steps are used only while nothing has been chosen.
        /// </summary>
        public void AttachPension(IEmployee employee, EmployeeAssessment employeeAssessment, DateTime endOfPayRefPeriod, DateTime? currentProcessDate,
            ICollection<Projections.PensionScheme> pensionSchemes)
        {

            // A null assessment leaves nothing to fill, so the method returns before any
            // navigation read.
            if (employeeAssessment == null)
            {
                return;
            }
            var empPensions = employee.Navigation.Pensions();
            if (empPensions != null && empPensions.Count > 0)
            {
                EmployeePension currentPension = null;

                //employee could be on more than 1 scheme
                var pensions = new Collection<EmployeePension>();

                foreach (var pension in empPensions)
                {
                    var pensionTuid = pension.TypedUID;
                    // A pension is a candidate only if it is active at the process date and its
                    // scheme reference matches a qualifying scheme in the list passed in.
                    if (pension.IsPensionSchemeActive(currentProcessDate))
                    {
                        var employeesPensionScheme = pensionSchemes.FirstOrDefault(p =>
                        {
                            var pensionSchemeUID = p.TypedUID;
                            return pensionSchemeUID != null && (pensionSchemeUID.PensionReference == pensionTuid.SchemeReference &&
                                   p.QualifyingScheme);
                        });

                        if (employeesPensionScheme != null && employeesPensionScheme.QualifyingScheme)//making sure scheme has not been changed to non-qualifying
                        {
                            pensions.Add(pension);
                        }
                    }
                }
                // Exactly one candidate is used directly. With several candidates, the first one
                // flagged PrimaryScheme is used. If none is flagged, currentPension stays null and
                // the fallbacks below apply.
                if (pensions.Count == 1)
                {
                    currentPension = pensions.First();
                }
                if (pensions.Count > 1)
                {
                    foreach (var pension in pensions)
                    {
                        if (pension.PrimaryScheme)
                        {
                            currentPension = pension;
                            break;
                        }
                    }
                }
                // The fallbacks search all of the employee's pensions, not only the qualifying
                // candidates, and each requires the pension to be active at the process date.
                if (currentPension == null)
                {
                    // Find latest autoOptIn and use the schemes on that
                    var autoEnrolmentHistory = employee.Navigation.EmployeeAutoEnrolments(new EmployeeAutoEnrolmentSpecification().WithAutoEnrolmentType(EmployeeAutoEnrolmentType.AutomaticOptIn));
                    if (autoEnrolmentHistory != null && autoEnrolmentHistory.Count > 0)
                    {
                        // Last in the order the navigation returns, with no sort by date here.
                        var autoeEnrolment = autoEnrolmentHistory.Last();
                        foreach (var pension in empPensions)
                        {
                            if (pension.TypedUID.SchemeReference == autoeEnrolment.TypedUID.PensionScheme &&
                                pension.IsPensionSchemeActive(currentProcessDate))
                            {
                                currentPension = pension;
                                break;
                            }
                        }
                    }
                }
                if (currentPension == null)
                {
                    // Find the auto enrolment and use the schemes on that
                    var autoEnrolmentHistory = employee.Navigation.EmployeeAutoEnrolments(new EmployeeAutoEnrolmentSpecification().WithAutoEnrolmentType(EmployeeAutoEnrolmentType.AutoEnrolment));
                    if (autoEnrolmentHistory != null && autoEnrolmentHistory.Count > 0)
                    {
                        // First in the order the navigation returns, unlike the Last used for
                        // AutomaticOptIn above.
                        var autoEnrolment = autoEnrolmentHistory.First();
                        foreach (var pension in empPensions)
                        {
                            if (pension.TypedUID.SchemeReference == autoEnrolment.TypedUID.PensionScheme &&
                                pension.IsPensionSchemeActive(currentProcessDate))
                            {
                                currentPension = pension;
                                break;
                            }
                        }
                    }
                }
                if (currentPension == null)
                {
                    // potentially a new employee and no autoxxxx in db but we should still use any schemes
                    var pensionHistory = employee.Navigation.Pensions();
                    if (pensionHistory != null && pensionHistory.Count > 0)
                    {
                        foreach (var pension in pensionHistory)
                        {
                            if (pension.IsPensionSchemeActive(currentProcessDate))
                            {
                                currentPension = pension;
                                break;
                            }
                        }
                    }
                }

                if (currentPension != null)
                {
                    var pensionScheme = currentPension.Navigation.PensionScheme();
                    if (pensionScheme != null)
                    {
                        // A new projection bound to this service's State, carrying only the listed
                        // scheme fields copied from the navigation result.
                        employeeAssessment.PensionScheme = new Projections.PensionScheme(State)
                        {
                            UID = pensionScheme.UID,
                            PensionDescription = pensionScheme.PensionDescription,
                            QualifyingScheme = pensionScheme.QualifyingScheme,
                            ProviderName = pensionScheme.ProviderName,
                            ProvidersReference = pensionScheme.ProvidersReference,
                            UseQualifyingEarnings = pensionScheme.UseQualifyingEarnings,
                            AEProvider = pensionScheme.AEProvider,
                            Provider = pensionScheme.Provider

                        };
                    }
                    else
                    {
                        return;
                    }
                    // pensionScheme is set from here on; a pension without a scheme leaves the
                    // assessment's pension details untouched.
                    var autoEnrolmentHistory = employee.Navigation.EmployeeAutoEnrolments(new EmployeeAutoEnrolmentSpecification().WithPensionScheme(pensionScheme.TypedUID).WithAutoEnrolmentType(EmployeeAutoEnrolmentType.OptIn));
                    if (autoEnrolmentHistory != null && autoEnrolmentHistory.Count > 0)
                    {
                        // The most recently logged opt-in for the chosen scheme sets
                        // OptInRequestReceived; when there is none, the field is left as the
                        // mapping set it.
                        var autoEnrolment = autoEnrolmentHistory.OrderByDescending(arg => arg.TypedUID.DateLogged).First();
                        employeeAssessment.OptInRequestReceived = autoEnrolment.TypedUID.DateLogged;
                    }
                    autoEnrolmentHistory = employee.Navigation.EmployeeAutoEnrolments(new EmployeeAutoEnrolmentSpecification().WithPensionScheme(pensionScheme.TypedUID).WithAutoEnrolmentType(EmployeeAutoEnrolmentType.OptOut));
                    if (autoEnrolmentHistory != null && autoEnrolmentHistory.Count > 0)
                    {
                        var autoEnrolment = autoEnrolmentHistory.OrderByDescending(arg => arg.TypedUID.DateLogged).First();
                        employeeAssessment.OptOutRequestReceived = autoEnrolment.TypedUID.DateLogged;
                    }

                    // Contribution rates and amounts are set only once the scheme has started by
                    // the end of the pay reference period. Otherwise the assessment keeps its
                    // mapped amounts, though the total below is still recalculated from them.
                    if (currentPension.HasPensionSchemeStarted(endOfPayRefPeriod))
                    {
                        if (!employee.HasBeenOptedOut(employeeAssessment.OptOutRequestReceived))
                        {
                            // Pension-level overrides replace the scheme's rates and flags. A null
                            // rate or amount becomes 0.
                            if (currentPension.OverrideCompanyScheme)
                            {
                                employeeAssessment.PensionEmployeeContribution = currentPension.LocalEmployeePercentageFixAmount.GetValueOrDefault();
                                employeeAssessment.PensionEmployerContribution = currentPension.LocalEmployerPercentageFixAmount.GetValueOrDefault();
                                employeeAssessment.PensionEmployeeContributionType = currentPension.LocalEmployeePercentageFixFlag;
                                employeeAssessment.PensionEmployerContributionType = currentPension.LocalEmployerPercentageFixFlag;
                            }
                            else
                            {
                                employeeAssessment.PensionEmployeeContribution = pensionScheme.EmployeePercentageOrAmountToDeduct.GetValueOrDefault();
                                employeeAssessment.PensionEmployerContribution = pensionScheme.EmployerPercentageOrAmountToDeduct.GetValueOrDefault();
                                employeeAssessment.PensionEmployeeContributionType = pensionScheme.IsEmployeeDeductionPercentageOrAmount;
                                employeeAssessment.PensionEmployerContributionType = pensionScheme.IsEmployerDeductionPercentageOrAmount;
                            }
                            employeeAssessment.PensionEmployeeAmount = currentPension.EmployeeAmount + currentPension.EmployeeAmountAdvanced;
                            // The employer amount includes salary sacrifice. For example, employer
                            // 30, advanced 5, sacrifice 10 and sacrifice advanced 0 give 45.
                            employeeAssessment.PensionEmployerAmount = currentPension.EmployerAmount + currentPension.EmployerAmountAdvanced + currentPension.SalarySacrificeAmount + currentPension.SalarySacrificeAmountAdvanced;
                        }
                        else
                        {
                            // For an opted-out employee, the override amounts are used instead of
                            // the contribution sums.
                            employeeAssessment.PensionEmployeeAmount = currentPension.EmployeeOverrideAmount;
                            employeeAssessment.PensionEmployerAmount = currentPension.EmployerOverrideAmount;
                        }
                    }
                    // Example: employee amount 20 and employer amount 45 give a PensionTotal of
                    // 65.
                    employeeAssessment.PensionTotal = employeeAssessment.PensionEmployeeAmount + employeeAssessment.PensionEmployerAmount;
                    //reset these two
                    employeeAssessment.Deferred = 0;
                    employeeAssessment.Refund = 0;

                    // When we get the pension data from tblEmployeePension we need to deduct any refunds that have been made
                    // to the relevant pension scheme.
                    GetEligibleRefundAmounts(employee, currentPension.TypedUID, out var emp, out var empr);

                    // Refund totals summed from the pension's history rows.
                    employeeAssessment.MaximumRefund = emp;
                    employeeAssessment.EmployerRefund = empr;

                }
            }
        }

        /// <summary>
        /// All three flags start as false and stay false for a null employee. Each flag is worked
        /// out by its own employee check, using the process date and staging date.
        /// </summary>
        public void AttachOptInOutStatus(IEmployee employee, DateTime? processDate,DateTime startOfCurrentTaxYear,DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod,
            DateTime? lastProcessedDate, DateTime? tprStagingDate,out bool canOptIn, 
            out bool canOptOut, out bool canLeave)
        {
            canOptIn = false;
            canOptOut = false;
            canLeave = false;
            if (employee != null)
            {
                using (State.Profile($"CanOptIn"))
                {
                    canOptIn = employee.CanOptIn(startOfPayRefPeriod, endOfPayRefPeriod, processDate, tprStagingDate);
                }

                using (State.Profile($"CanOptOut"))
                {
                    canOptOut = employee.CanOptOut(processDate, tprStagingDate, lastProcessedDate);
                    // The leave check uses the start of the current tax year rather than the last
                    // processed date.
                    canLeave = employee.CanLeave(processDate, tprStagingDate, startOfCurrentTaxYear);
                }
            }
        }

        /// <summary>
        /// Sums the refundable amounts over every history row of the given employee pension. The
        /// employee total covers contributions, advanced amounts and both voluntary contribution
        /// amounts; the employer total covers its contribution and advanced amount. A null id
        /// returns zeros. Example: one row with employee 20, advanced 5, voluntary 3 and employer
        /// 30 gives 28 and 30.
        /// </summary>
        public void GetEligibleRefundAmounts(IEmployee employee, EmployeePensionIdentifier employeePensionUid, out double employeeRefund,
            out double employerRefund)
        {
            employeeRefund = 0;
            employerRefund = 0;

            if (employeePensionUid != null)
            {
                // Null is passed as the process date argument to the history query.
                var empPensionRows = employee.Navigation.EmployeePensionHistoriesBeforeProcessDate(employeePensionUid, null);

                //don't use FirstOrDefault as there should be none or one as maximum being refunded from a client schema
                foreach (var row in empPensionRows)
                {
                    employeeRefund = employeeRefund + row.EmployeeContributionAmount.GetValueOrDefault();
                    employeeRefund = employeeRefund + row.EmployeeAdvancedAmount.GetValueOrDefault();
                    employeeRefund = employeeRefund + row.EmployeeAdditionalVoluntaryContributionAmount.GetValueOrDefault();
                    employeeRefund = employeeRefund + row.AdditionalVoluntaryContributionAdvancedamount.GetValueOrDefault();
                    employerRefund = employerRefund + row.EmployerContributionAmount.GetValueOrDefault();
                    employerRefund = employerRefund + row.EmployerAdvancedAmount.GetValueOrDefault();
                }
            }
        }

        #region UI specific

        /// <summary>
        /// Gets all updates for all employees.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="employeeReferences">The employee references - The employees the update data is for</param>
        /// <returns></returns>
        public IList<UpdateHistory> GetAllUpdatesPaidWithoutAssessment(Projections.Company company, List<int> employeeReferences = null)
        {
            // Stays an empty list when the company has no staging date.
            IList<UpdateHistory> updatesCollection = new List<UpdateHistory>();

            using (State.Profile($"GetAllUpdates"))
            {
                // With postponed set to false, GetStagingDate always returns the TPR staging date.
                var stagingDate = GetStagingDate(company,false);
                if (stagingDate != null)
                {
                    // Fetches histories from one month before the staging date up to
                    // GetCurrentDate, then keeps those whose period ends on or after the staging
                    // date. Duplicates are removed by UpdateComparer, and the rest are ordered by
                    // ProcessDate. For example, an update whose period ends the day before the
                    // staging date is fetched but then dropped.
                    updatesCollection = company.Navigation.EmployeeUpdateHistories(stagingDate.Value.AddMonths(-1), GetCurrentDate(company)).Where(u => u.PeriodEnd >= stagingDate).Distinct(new UpdateComparer()).OrderBy(x => x.ProcessDate).ToList();
                }
            }

            return updatesCollection;
        }

        #endregion
        #region Helper methods

        private string GetCostCentreDescription(CostCentreIdentifier costCentreUid, IEnumerable<CostCentre> costCentres)
        {
            // Matches on UID equality and returns the first matching name. A null or unknown id
            // gives string.Empty.
            var costCentre = costCentres.FirstOrDefault(c => c.UID.Equals(costCentreUid));
            if (costCentre == null)
                return String.Empty;
            return costCentre.Name;
        }

        private string GetDepartmentDescription(DepartmentIdentifier descriptionUid, IEnumerable<Department> departments)
        {
            var department = departments.FirstOrDefault(c => c.UID.Equals(descriptionUid));
            if (department == null)
                return String.Empty;
            return department.DepartmentName;
        }

        /// <summary>
        /// Returns the company StagingDate only when postponed is true and it is set; in every
        /// other case it returns the TPR staging date, which may itself be null.
        /// </summary>
        private DateTime? GetStagingDate(Projections.Company company, bool postponed)
        {
            var settings = company.Navigation.AutoEnrolmentSetting();
            if (postponed)
            {
                if (settings.StagingDate != null)
                {
                    return settings.StagingDate;
                }
            }
            return settings.TPRStagingDate;
        }

        /// <summary>
        /// Prefers the latest LastProcessedDate among the company's employees. Nullable dates sort
        /// nulls first, so Last finds a non-null date whenever any employee has one. Without such a
        /// date it uses the company process date if that is after today, and otherwise today. For
        /// example, a process date of tomorrow is returned, while a past one falls back to today.
        /// </summary>
        private DateTime GetCurrentDate(Projections.Company company)
        {
            var companyEmployees = company.Navigation.Employees();
            if (companyEmployees.Count > 0)
            {
                var employeeInfo = companyEmployees.OrderBy(x => x.LastProcessedDate).Last();
                if (employeeInfo.LastProcessedDate != null)
                {
                    return employeeInfo.LastProcessedDate.Value;
                }
            }
            if (company.CurrentProcessDate != null)
            {
                if (company.CurrentProcessDate.Value > DateTime.Today)
                {
                    return company.CurrentProcessDate.Value;
                }
            }
            return DateTime.Today;
        }

        #endregion

    }
}

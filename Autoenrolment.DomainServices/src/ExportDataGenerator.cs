/*
 * Builds pension export rows for one provider's schemes, covering enrolments, cancellations and
 * contributions, for the month that holds the company's current process date. GetData gathers the
 * shared inputs once: employee update histories for joiners, current pay values for joiners, the
 * provider's schemes grouped by reference, and the pay frequencies in use. It then walks each
 * frequency and each scheme and calls the joiner, leaver and contribution builders in that order,
 * raising the progress event after each call. Prior export log records, looked up by payroll id
 * and scheme reference, decide whether an employee has already been exported and where
 * contribution history should start.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DataProvision.Interfaces;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Holds only the company and the employee service given at construction, plus the progress
    /// event. Every date used comes from the company's current process date.
    /// </summary>
    internal class ExportDataGenerator : IExportDataGenerator 
    {
        /// <summary>
        /// Supplies the process date, the staging date and every navigation query used below.
        /// </summary>
        private readonly Company _company;
        private readonly IEmployeeService _employeeService;

        /// <summary>
        /// Raised three times per scheme per frequency, once after each builder.
        /// </summary>
        public event EventHandler<ExportEventArgs> RowExportedEvent;      
        
        /// <summary>
        /// Reads Nullable.Value, so every caller throws InvalidOperationException when the company
        /// has no current process date.
        /// </summary>
        private DateTime ProcessDate
        {
            get { return _company.CurrentProcessDate.Value; }
        }

        /// <summary>
        /// First day of the process month. A process date on the 17th of any month gives the 1st of
        /// that month.
        /// </summary>
        private DateTime ExportPeriodStart
        {
            get 
            { 
                return new DateTime(ProcessDate.Year, ProcessDate.Month, 1);
            }
        }

        /// <summary>
        /// Last day of the process month; DaysInMonth yields 29 for a leap-year February and 28
        /// otherwise.
        /// </summary>
        private DateTime ExportPeriodEnd
        {
            get 
            { 
                return new DateTime(ProcessDate.Year, ProcessDate.Month, DateTime.DaysInMonth(ProcessDate.Year, ProcessDate.Month));
            }
        }

        public ExportDataGenerator(Company company, IEmployeeService employeeService)
        {
            _company = company;
            _employeeService = employeeService;
        }

        /// <summary>
        /// Rows are appended in loop order, frequency first and scheme second, so each frequency's
        /// rows stay together and keep that order.
        /// </summary>
        public List<ExportRow> GetData(IEnumerable<EmployeeLogData> lastProcessedExportRecords, string providerName, bool includeHistorical)
        {            
            var dataRows = new List<ExportRow>();

            // Stays null when historical data is wanted, and the null is passed on to the
            // update-history query.
            int[] excludedEmployees = null;

            if (!includeHistorical)
            {
                // References of the employees returned for the start of the current tax year
                // become the list passed to the update-history query.
                excludedEmployees = _company.Navigation.EmployeesExcludingHistoricalLeavers(_company.StartOfCurrentTaxYear()).Select(e => e.TypedUID.Reference).ToArray();
            }

            // Each joined employee's earliest update history is kept, one per employee.
            var entitledJoinersUpdateHistories = _company.Navigation.EmployeeUpdateHistoriesWhoHaveJoined(excludedEmployees).GroupBy(uh => ((UpdateHistoryIdentifier)uh.UID).EmployeeReference).Select(grp => grp.OrderBy(uh => uh.ProcessDate).First()).ToList();
            // Loaded once and shared by every frequency and scheme; GetJoinerData filters the
            // entries by pay period itself.
            var currentUnupdatedEntitledJoiners = _company.Navigation.EmployeesPayValuesWhoHaveJoined();

            var providerSchemes = GetProviderSchemes(providerName);
            // The group key, not the scheme's own fields, is passed on as schemeRef and compared
            // with the Scheme field of log records.
            var schemesGroupedByAlternateKey = GetSchemesGroupedByReference(providerSchemes);
            var paymentFrequenciesInUse = GetPaymentFrequenciesInUse();

            // 3 passes per frequency: joiners, stoppers & contributions
            int totalSteps = 3 * paymentFrequenciesInUse.Count();			
            foreach (var frequency in paymentFrequenciesInUse)
            {                
                foreach (var grp in schemesGroupedByAlternateKey)
                {
                    var schemeRef = grp.Key;
                    foreach (var scheme in grp)
                    {
                        // Loaded once per scheme and reused by all three builders, so their work
                        // on the same records stays consistent.
                        var autoEnrolments = scheme.Navigation.EmployeeAutoEnrolments();

                        dataRows.AddRange(GetJoinerData(frequency, schemeRef, scheme, autoEnrolments, lastProcessedExportRecords, currentUnupdatedEntitledJoiners, entitledJoinersUpdateHistories, includeHistorical));
                        RaiseRowExportedEvent(ExportType.PensionEnrolments, frequency, totalSteps);

                        dataRows.AddRange(GetLeaverData(frequency, providerSchemes, scheme, autoEnrolments));
                        RaiseRowExportedEvent(ExportType.PensionCancellations, frequency, totalSteps);

                        dataRows.AddRange(GetContributionData(frequency, ProcessDate, schemeRef, scheme, autoEnrolments, lastProcessedExportRecords));
                        RaiseRowExportedEvent(ExportType.PensionContributions, frequency, totalSteps);
                    }
                }                
            }

            return dataRows;
        }

        /// <summary>
        /// Returns a ScopedAction bound to this generator with the given begin and end callbacks.
        /// </summary>
        public ScopedAction<ExportDataGenerator> ScopedAction(Action<ExportDataGenerator> begin, Action<ExportDataGenerator> end)
        {
            return new ScopedAction<ExportDataGenerator>(this, begin, end);
        }

        /// <summary>
        /// Collects enrolment rows from three sources: auto-enrolment joiner records, current pay
        /// values and update histories. The last two add a row only when the employee has no logged
        /// export for this scheme reference. Each row's period is the pay period that holds the
        /// scheme join date.
        /// </summary>
        internal List<ExportRow> GetJoinerData(
            EmployeePaymentPeriod frequency, 
            string schemeRef, 
            PensionScheme scheme, 
            ICollection<EmployeeAE> autoEnrolments, 
            IEnumerable<EmployeeLogData> lastProcessedExportRecords, 
            ICollection<EmployeeAEPay> currentUnupdatedEntitledJoiners, 
            ICollection<UpdateHistory> updatedOrHistoricalEntitledJoiners,
            bool includeHistorical)
        {
            var dataRows = new List<ExportRow>();
            // Employee references found both in an update history and among the joiners or pay
            // values. The pay-value pass skips these, so the update-history pass produces their
            // row.
            var joinerUpdatesToIgnore = new List<int>();

            // Both start at the process month but are reassigned before any row is built.
            var periodStart = ExportPeriodStart;
            var periodEnd = ExportPeriodEnd;

            var joiners = GetJoiners(autoEnrolments);
            var joinerReferences = new List<int>();
            // The cast throws InvalidCastException if a record's parent is not an
            // EmployeeIdentifier.
            joinerReferences.AddRange(joiners.Select(ae => ((EmployeeIdentifier)ae.Parent).Reference));
            joinerReferences.AddRange(currentUnupdatedEntitledJoiners.Select(epv => epv.TypedUID.Reference));
            
            // GetData always passes a list, but the method is internal and accepts null, in which
            // case the history steps are skipped.
            if (updatedOrHistoricalEntitledJoiners != null)
            {
                foreach (var updatedHistory in updatedOrHistoricalEntitledJoiners)
                {
                    var employeeRef = updatedHistory.TypedUID.EmployeeReference;
                    // For example, if employee 42 is both a joiner and in an update history, 42
                    // goes into the ignore list and is not added again. A history-only employee is
                    // added so that employee gets loaded.
                    if (!joinerReferences.Contains(employeeRef))
                    {
                        // Don't already have emp ref
                        joinerReferences.Add(employeeRef);
                    }
                    else
                    {
                        // Have emp ref, get rid of and point to update history/pv entry instead
                        joinerUpdatesToIgnore.Add(employeeRef);
                    }
                }
            }
            
            // One batch load for every reference gathered above, so the three passes below search
            // memory and do not query again.
            var allEmployees = _employeeService.GetAllEmployeesWithPensionSchemes(_company, joinerReferences);
                       
            foreach (var joiner in joiners)
            {               
                // Employees missing from the batch, or paid at a different frequency, produce no
                // row in this pass.
                var employee = allEmployees.FirstOrDefault(e => e.TypedUID.Reference == ((EmployeeIdentifier)joiner.Parent).Reference);
                if (employee != null)
                {
                    if (employee.PaymentPeriod == frequency)
                    {
                        DateTime? lastProcessedPeriodStartDate = GetLastContributionPeriodStart(employee.PayrollId, schemeRef, lastProcessedExportRecords);
                        // Historical exports skip the already-exported check. Otherwise the join
                        // must be later than the last exported period and outside its pay
                        // reference period.
                        if (includeHistorical || JoiningOrRejoining(joiner, employee, lastProcessedPeriodStartDate))
                        {
                            var pensions = employee.Navigation.EmployeePensions(scheme.TypedUID);
                            if (pensions != null)
                            {
                                // SingleOrDefault throws if the employee holds more than one open
                                // pension in this scheme.
                                var pension = pensions.SingleOrDefault(ep => ep.LeftScheme == null && ep.DeferredLeftScheme == null);
                                if (pension != null)
                                {                                    
                                    var joinedScheme = pension.TypedUID.JoinedScheme;
                                    // TPRStagingDate is nullable here, and the lifted comparison
                                    // below is false when it is null, so no row is produced in
                                    // that case.
                                    var refreshed = _company.TPRStagingDate;
                                    var workstart = _company.CurrentProcessDate.Value;
                                    // Current pay period of the employee, based on the process
                                    // date. A monthly employee gives the month start and month
                                    // end.
                                    var periodStartCheck = workstart.CalculatePeriodStart(employee.PaymentPeriod);
                                    var periodEndCheck = periodStartCheck.CalculatePeriodEnd(employee.PaymentPeriod);
                                    // Accepts joins from the staging date up to the end of the
                                    // current pay period, both ends inclusive.
                                    if (joinedScheme >= refreshed && joinedScheme <= periodEndCheck)
                                    {
                                        // Employees whose work ended before the current pay period
                                        // started are left out.
                                        if(employee.WorkEndDate == null || (employee.WorkEndDate != null && employee.WorkEndDate >= periodStartCheck))
                                        {
                                            // The row's period is the pay period that holds the
                                            // join date, which can lie before the process month.
                                            periodStart = joinedScheme.CalculatePeriodStart(frequency);
                                            periodEnd = periodStart.CalculatePeriodEnd(frequency);
                                            var newRow = new ExportRow(ExportType.PensionEnrolments, periodStart, periodEnd, scheme, employee, joiner, null, null, joinedScheme);
                                            dataRows.Add(newRow);
                                        }                                        
                                    }
                                }
                            }
                        }
                    }
                }  
            }

            // Pay-value joiners get a row only when no prior export is logged for this payroll id
            // and scheme.
            foreach (var pv in currentUnupdatedEntitledJoiners)
            {
                var employeeId = pv.TypedUID.Reference;
                var employee = allEmployees.FirstOrDefault(e => e.TypedUID.Reference == employeeId);
                if (employee != null && employee.PaymentPeriod == frequency && !joinerUpdatesToIgnore.Contains(employeeId))
                {                
                    DateTime? lastProcessedPeriodStartDate = GetLastContributionPeriodStart(employee.PayrollId, schemeRef, lastProcessedExportRecords);
                    if(!lastProcessedPeriodStartDate.HasValue)
                    {                        
                        // Looks up the scheme pension using the end of the current pay period and
                        // the staging date. Reading .Value throws if the company has no staging
                        // date.
                        var pension = employee.Navigation.EmployeePension(scheme.TypedUID, _company.CurrentProcessDate.Value.CalculatePeriodStart(employee.PaymentPeriod).CalculatePeriodEnd(employee.PaymentPeriod), _company.TPRStagingDate.Value);
                        if (pension != null)
                        {
                            var joinedScheme = pension.TypedUID.JoinedScheme;
                            periodStart = joinedScheme.CalculatePeriodStart(frequency);
                            periodEnd = periodStart.CalculatePeriodEnd(frequency);
                            var newRow = new ExportRow(ExportType.PensionEnrolments, periodStart, periodEnd, scheme, employee, null, null, null, joinedScheme);
                            dataRows.Add(newRow);
                        }
                    }
                }
            }
            
            // Uses the same rules as the pay-value pass, but without the ignore list, because
            // these histories take over the rows for employees listed there.
            if (updatedOrHistoricalEntitledJoiners != null)
            {
                foreach (var updatedOrHistorical in updatedOrHistoricalEntitledJoiners)
                {
                    var employeeId = updatedOrHistorical.TypedUID.EmployeeReference;
                    var employee = allEmployees.FirstOrDefault(e => e.TypedUID.Reference == employeeId);
                    if (employee != null && employee.PaymentPeriod == frequency)
                    {                 
                        var lastProcessedPeriodStartDate = GetLastContributionPeriodStart(employee.PayrollId, schemeRef, lastProcessedExportRecords);
                        if(!lastProcessedPeriodStartDate.HasValue)
                        {                           
                            var pension = employee.Navigation.EmployeePension(scheme.TypedUID, _company.CurrentProcessDate.Value.CalculatePeriodStart(employee.PaymentPeriod).CalculatePeriodEnd(employee.PaymentPeriod), _company.TPRStagingDate.Value);
                            if (pension != null)
                            {
                                var joinedScheme = pension.TypedUID.JoinedScheme;
                                periodStart = joinedScheme.CalculatePeriodStart(frequency);
                                periodEnd = periodStart.CalculatePeriodEnd(frequency);
                                var newRow = new ExportRow(ExportType.PensionEnrolments, periodStart, periodEnd, scheme, employee, null, null, null, joinedScheme);
                                dataRows.Add(newRow);
                            }
                        }                    
                    }
                }

            }
                        
            return dataRows;
        }

        /// <summary>
        /// Builds cancellation rows from OptInWorker records logged within the process month, one
        /// row per matching employee at this frequency.
        /// </summary>
        internal List<ExportRow> GetLeaverData(EmployeePaymentPeriod frequency, ICollection<PensionScheme> providerSchemes, PensionScheme scheme, ICollection<EmployeeAE> autoEnrolments)
        {
            var dataRows = new List<ExportRow>();
            var periodStart = ExportPeriodStart;
            var periodEnd = ExportPeriodEnd;

            // Only the leavers' employees are loaded, in one batch.
            var leavers = GetLeaversInPeriod(autoEnrolments, periodStart, periodEnd);            
            var allEmployees = _employeeService.GetAllEmployeesWithPensionSchemes(_company, GetEmployeeIds(leavers));
            
            foreach (var leaver in leavers)
            {
                var employee = GetMatchingEmployee(allEmployees, leaver);
                if (employee != null)
                {
                    if (employee.PaymentPeriod == frequency)
                    {
                        var date = leaver.TypedUID;
                        DateTime leaveDate = date.DateLogged;

                        // Accepted if the employee's current scheme is this scheme, or if the
                        // record's pension reference resolves through the provider schemes to this
                        // scheme.
                        if (EmployeeHasMatchingPensionScheme(employee, scheme) || GetMatchingScheme(providerSchemes, date, scheme))
                        {
                            // Uses the pay period that holds the logged date, which falls inside
                            // the process month by the filter above.
                            periodStart = leaveDate.CalculatePeriodStart(frequency);
                            periodEnd = periodStart.CalculatePeriodEnd(frequency);
                            var newRow = new ExportRow(ExportType.PensionCancellations, periodStart, periodEnd, scheme, employee, leaver, null, null, null);
                            dataRows.Add(newRow);
                        }
                    }
                }                
            }

            return dataRows;
        }

        /// <summary>
        /// Builds one contribution row for each pension history entry between the employee's start
        /// point and the process date that has a linked update history. Only current employees paid
        /// at this frequency are considered.
        /// </summary>
        internal List<ExportRow> GetContributionData(EmployeePaymentPeriod frequency, DateTime processDate, string schemeRef, PensionScheme scheme, ICollection<EmployeeAE> autoEnrolments, IEnumerable<EmployeeLogData> lastProcessedExportRecords)
        {
            var dataRows = new List<ExportRow>();
            var employees = _employeeService.GetCurrentEmployeesWithPensionSchemesWithPayFrequencies(_company, new List<EmployeePaymentPeriod>() { frequency });

            foreach (var employee in employees)
            {                
                // Employees who have never been processed produce no contribution rows.
                if (employee.LastProcessedDate != null)
                {
                    var lastProcessedPeriodStartDate = GetLastContributionPeriodStart(employee.PayrollId, schemeRef, lastProcessedExportRecords);
                    // The start point is the last exported period start if there is one, then the
                    // work end date, then the staging date. Reading .Value throws when all three
                    // are missing.
                    var periodStartDate = lastProcessedPeriodStartDate ?? employee.WorkEndDate ?? _company.TPRStagingDate.Value;
                    foreach (var history in scheme.Navigation.PensionHistories(employee.TypedUID.Reference, periodStartDate, processDate))
                    {
                        // The employee's current scheme must also be this scheme, or the history
                        // entry is ignored.
                        if (history.TypedUID.JoinedScheme <= processDate && EmployeeHasMatchingPensionScheme(employee, scheme))
                        {
                            var periodStart = history.ProcessDate.CalculatePeriodStart(frequency);
                            var periodEnd = periodStart.CalculatePeriodEnd(frequency);                            
                            // The OptInWorker record is attached only when the employee has no
                            // active pension in this scheme; otherwise ae stays null.
                            EmployeePension ep = employee.Navigation.EmployeePensionWhichIsActive(scheme.Reference);
                            
                            EmployeeAE ae = null;
                            if (ep == null)
                            {
                                ae = autoEnrolments.FirstOrDefault(e => e.TypedUID.EmployeeReference == history.EmployeeReference && e.TypedUID.EnrolmentType == EmployeeAutoEnrolmentType.OptInWorker);
                            }

                            var update = history.Navigation.UpdateHistory();
                            if (update != null)
                            {
                                // Rows whose update shows a negative employee or employer
                                // contribution are dropped.
                                if (CanExportContributionRow(update))
                                {
                                    var newRow = new ExportRow(ExportType.PensionContributions, periodStart, periodEnd, scheme, employee, ae, history, update, null);
                                    dataRows.Add(newRow);
                                }
                            }                                      
                        }
                    }
                }                
            }
            
            return dataRows;
        }

        /// <summary>
        /// Zero contributions pass; only a negative value on either side rejects the row.
        /// </summary>
        private bool CanExportContributionRow(UpdateHistory pvh)
        {
            if (pvh.EmployeePensionCurrent < 0 || pvh.EmployerPensionCurrent < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Frequency is passed as its enum name. The total step count travels with every event so
        /// subscribers can show progress.
        /// </summary>
        protected void RaiseRowExportedEvent(ExportType exportType, EmployeePaymentPeriod frequency, int totalSteps)
        {
            if (RowExportedEvent != null)
                RowExportedEvent(this, new ExportEventArgs(exportType, frequency.ToString(), totalSteps));
        }

        /// <summary>
        /// Converts the provider name to an AEProvider value by matching enum descriptions, then
        /// loads that provider's schemes.
        /// </summary>
        private ICollection<PensionScheme> GetProviderSchemes(string providerName)
        {
            AEProvider providerEnum = EnumHelpers.GetValueFromDescription<AEProvider>(providerName);
            return _company.Navigation.PensionSchemesWithProvider(providerEnum);
        }

        /// <summary>
        /// Checks every EmployeePaymentPeriod value in declaration order and keeps those with at
        /// least one employee, so frequencies nobody uses cost no passes.
        /// </summary>
        private List<EmployeePaymentPeriod> GetPaymentFrequenciesInUse()
        {
            var paymentFrequenciesInUse = new List<EmployeePaymentPeriod>();
            var paymentFrequenciesPossible = Enum.GetValues(typeof(EmployeePaymentPeriod));
            foreach (var paymentFrequency in paymentFrequenciesPossible)
            {
                if (_company.Navigation.AnyEmployeesWithPayFrequency((EmployeePaymentPeriod)paymentFrequency, null))
                    paymentFrequenciesInUse.Add((EmployeePaymentPeriod)paymentFrequency);
            }
            return paymentFrequenciesInUse;
        }

        private IEnumerable<IGrouping<string, PensionScheme>> GetSchemesGroupedByReference(ICollection<PensionScheme> schemes)
        {
            // A scheme with a blank or whitespace SchemeReference is grouped by its
            // ProvidersReference. Two schemes with the same provider reference and no scheme
            // reference therefore share one key.
            return schemes.GroupBy(s => string.IsNullOrWhiteSpace(s.SchemeReference) ? s.ProvidersReference : s.SchemeReference);
        }

        private static bool GetMatchingScheme(ICollection<PensionScheme> providerSchemes, EmployeeAutoEnrolmentIdentifier autoEnrolmentId, PensionScheme currentScheme)
        {
            // LastOrDefault means that when several provider schemes share the reference, the last
            // one in the collection decides the result.
            var ps = providerSchemes.LastOrDefault(p => p.TypedUID.PensionReference == autoEnrolmentId.PensionScheme);
            return ps != null && ps.UID.Equals(currentScheme.UID);
        }

        private static bool EmployeeHasMatchingPensionScheme(EmployeeAssessment employee, PensionScheme scheme)
        {
            // An employee with no pension scheme never matches.
            return employee.PensionScheme != null ? employee.PensionScheme.UID.Equals(scheme.UID) : false;
        }
        
        private static List<int> GetEmployeeIds(IEnumerable<EmployeeAE> autoEnrolments)
        {            
            // Same parent cast as in GetJoinerData, keeping the input order and any duplicates.
            return autoEnrolments.Select(ae => ((EmployeeIdentifier)ae.Parent).Reference).ToList();
        }

        /// <summary>
        /// First employee whose reference equals the auto-enrolment record's parent reference, or
        /// null.
        /// </summary>
        private static EmployeeAssessment GetMatchingEmployee(ICollection<EmployeeAssessment> employees, EmployeeAE autoEnrolment)
        {
            return employees.FirstOrDefault(e => e.TypedUID.Reference == ((EmployeeIdentifier)autoEnrolment.Parent).Reference);
        }

        private static EmployeeAssessment GetMatchingEmployee(ICollection<EmployeeAssessment> employees, PensionHistory history)
        {
            // First employee whose reference equals the history entry's employee reference, or
            // null.
            return employees.FirstOrDefault(e => e.TypedUID.Reference == history.EmployeeReference);
        }

        private static IEnumerable<EmployeeAE> GetJoiners(ICollection<EmployeeAE> autoEnrolments)
        {
            // Joiner, TransferIn and ChangeToPostponed records count as joiners; every other
            // enrolment type is excluded.
            return autoEnrolments.Where(ae => ae.TypedUID.EnrolmentType == EmployeeAutoEnrolmentType.Joiner
                                            || ae.TypedUID.EnrolmentType == EmployeeAutoEnrolmentType.TransferIn
                                            || ae.TypedUID.EnrolmentType == EmployeeAutoEnrolmentType.ChangeToPostponed);
        }

        private static IEnumerable<EmployeeAE> GetLeaversInPeriod(ICollection<EmployeeAE> autoEnrolments, DateTime periodStart, DateTime periodEnd)
        {
            // Both bounds are inclusive; dates from the first and last day of the month both pass.
            return autoEnrolments.Where(ae => ae.TypedUID.EnrolmentType == EmployeeAutoEnrolmentType.OptInWorker
                                            && ae.TypedUID.DateLogged >= periodStart
                                            && ae.TypedUID.DateLogged <= periodEnd);
        }

        /// <summary>
        /// Returns the PeriodStart of the first log record matching the scheme reference and
        /// payroll id, or null if none matches. When any log record has a 30-character PayId and
        /// this payroll id is longer than 30, matching is by prefix. For example, a 35-character id
        /// matches a record holding its first 30 characters.
        /// </summary>
        private static DateTime? GetLastContributionPeriodStart(string payrollId, string schemeRef, IEnumerable<EmployeeLogData> lastProcessedExportRecords)
        {
            DateTime? lastProcessedPeriodStartDate = null;
            int lastLoggedDataRowIndexForPayrollId;

            if(lastProcessedExportRecords.ToList().FindIndex(e => e.PayId.Length == 30) != -1 && payrollId.Length > 30)
            {                  
                // Prefix matching still takes the first record found, so two ids that share the
                // same first 30 characters resolve to the same record.
                lastLoggedDataRowIndexForPayrollId = lastProcessedExportRecords.ToList().FindIndex(e => e.Scheme == schemeRef && payrollId.StartsWith(e.PayId));
            }
            else
            {
                lastLoggedDataRowIndexForPayrollId = lastProcessedExportRecords.ToList().FindIndex(e => e.Scheme == schemeRef && e.PayId == payrollId);
            }
            
            if (lastLoggedDataRowIndexForPayrollId > -1)
            {
                lastProcessedPeriodStartDate = lastProcessedExportRecords.ToList()[lastLoggedDataRowIndexForPayrollId].PeriodStart;
            }

            return lastProcessedPeriodStartDate;
        }

        /// <summary>
        /// True when nothing was logged before. False when the enrolment was logged before the last
        /// exported period start, or falls in the same pay reference period as it, which is judged
        /// using the earnings period for the employee's pay period.
        /// </summary>
        private static bool JoiningOrRejoining(EmployeeAE joiner, EmployeeAssessment employee, DateTime? lastProcessedPeriodStartDate)
        {
            var isNewJoiner = true;

            if (lastProcessedPeriodStartDate != null)
            {
                var earningsPeriod = AEDateCalculator.EarningsPeriodFromPaymentPeriod(employee.PaymentPeriod);

                if (joiner.TypedUID.DateLogged < lastProcessedPeriodStartDate.Value || 
                    AEDateCalculator.InSamePayReferencePeriod(lastProcessedPeriodStartDate.Value, joiner.TypedUID.DateLogged, earningsPeriod))
                {
                    isNewJoiner = false;
                }
            }

            return isNewJoiner;
        }
    }
}

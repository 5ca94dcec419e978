/*
 * Looks up one employee's auto-enrolment data: pensions, auto-enrolment entries, postponements,
 * notices, update histories, pay and payments. The constructor reads the employee, department and
 * cost-centre identifiers once and does not keep the entity. Later lookups pass these identifiers
 * to the sources, so changes to the entity after construction are not seen. Some methods forward
 * straight to DataProxy. The others first ask CacheObject and use its answer unless it is null,
 * then send the same arguments to DataProxy. Each call reads CacheObject again, so assigning or
 * replacing it affects only later calls.
 */
using LinqSpecs;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Navigation
{
  /// <summary>
  /// Navigation from an employee to related auto-enrolment data. Many lookups try CacheObject first
  /// and fall back to DataProxy only when the cache is unset or returns null.
  /// </summary>
  public class EmployeeNavigation : IEmployeeNavigation
  {

    /// <summary>
    /// Neither argument is null-checked here. A null empNavDataProxy shows up as a
    /// NullReferenceException only when a lookup first reaches DataProxy.
    /// </summary>
    public EmployeeNavigation(IEmployeeNavigationDataProxy empNavDataProxy, IProjectedDomainEntity entity)
    {
      DataProxy = empNavDataProxy;
      // The "as" cast yields null for a non-Employee entity, so the next line then throws
      // NullReferenceException; the entity must be an Employee.
      Employee employee = entity as Employee;
      // UID is the key for every employee-scoped lookup below. It is set only here and never
      // reassigned, because its setter is private.
      UID = employee.TypedUID;
      // Null when the employee has no department or it is not a DepartmentIdentifier; Department()
      // then returns null without calling the proxy.
      DepartmentUID = employee.Department as DepartmentIdentifier;
      // As with the department, a cost centre that is absent or of another type leaves
      // CostCentreUID null.
      CostCentreUID = employee.CostCentre as CostCentreIdentifier;
    }

    /// <summary>
    /// The fallback for every cached lookup on a miss, and the only source for methods with no
    /// cache branch. The protected setter lets a derived class replace it.
    /// </summary>
    protected IEmployeeNavigationDataProxy DataProxy { get; set; }

    /// <summary>
    /// Optional and set from outside after construction. While null, every lookup goes straight to
    /// DataProxy.
    /// </summary>
    public IEmployeeNavigationDataProxy CacheObject { get; set; }

    private EmployeeIdentifier UID { get; set; }

    private DepartmentIdentifier DepartmentUID { get; set; }

    /// <summary>
    /// Null when the employee has no cost centre; CostCentre() then returns null without calling
    /// the proxy.
    /// </summary>
    private CostCentreIdentifier CostCentreUID { get; set; }

    /// <summary>
    /// Never consults CacheObject, so an assigned cache has no effect on department lookups.
    /// </summary>
    public Department Department()
    {
      if (DepartmentUID != null)
        return DataProxy.GetDepartment(DepartmentUID);
      else return null;
    }

    /// <summary>
    /// Like Department(), this always uses the proxy when an identifier is present.
    /// </summary>
    public CostCentre CostCentre()
    {
      if (CostCentreUID != null)
        return DataProxy.GetCostCentre(CostCentreUID);
      else return null;
    }

    /// <summary>
    /// Goes straight to the proxy, keyed by UID alone. Whatever the proxy returns, including null,
    /// reaches the caller unchanged.
    /// </summary>
    public System.Collections.Generic.ICollection<HillValleyEmployeePension> HillValleyPensions()
    {
      return DataProxy.GetHillValleyEmployeePensions(UID);
    }

    public System.Collections.Generic.ICollection<EmployeePension> Pensions()
    {
      // A null from the cache means "not cached" and falls through to the proxy; an empty
      // collection counts as a hit and is returned as is.
      if (CacheObject != null)
      {
        var employeePensions = CacheObject.GetEmployeePensions(UID);
        if (employeePensions != null)
          return employeePensions;
      }
      // Reached when no cache is set or the cache returned null. The proxy's result is not written
      // back into the cache, so repeated misses keep going to the proxy.
      return DataProxy.GetEmployeePensions(UID);
    }

    /// <summary>
    /// A null joinedScheme is forwarded unchanged; how it narrows the match is decided by the
    /// proxy.
    /// </summary>
    public EmployeePension EmployeePension(PensionSchemeIdentifier schemeUid, System.DateTime? joinedScheme)
    {
      return DataProxy.GetEmployeePension(UID, schemeUid, joinedScheme);
    }

    /// <summary>
    /// Selects by numeric pension id instead of scheme identifier, and likewise reads only from the
    /// proxy.
    /// </summary>
    public EmployeePension EmployeePension(int pensionId, System.DateTime? joinedScheme)
    {
      return DataProxy.GetEmployeePension(UID, pensionId, joinedScheme);
    }

    /// <summary>
    /// The proxy receives both this employee's UID and the caller's pension identifier. Nothing
    /// here checks that the pension belongs to this employee.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePensionYTD> PensionYtds(EmployeePensionIdentifier employeePensionUid)
    {
      return DataProxy.GetEmployeePensionYtds(UID, employeePensionUid);
    }

    /// <summary>
    /// A null employeeAutoEnrolmentType is passed through unchanged to both cache and proxy.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> Autoenrolments(EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?))
    {
      if (CacheObject != null)
      {
        var employeeAutoEnrolments = CacheObject.GetEmployeeAutoEnrolments(UID, employeeAutoEnrolmentType);
        if (employeeAutoEnrolments != null)
          return employeeAutoEnrolments;
      }
      return DataProxy.GetEmployeeAutoEnrolments(UID, employeeAutoEnrolmentType);
    }

    /// <summary>
    /// Proxy-only. Any ordering of the result comes from the proxy, since nothing here sorts.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> EmployeeAutoEnrolmentDescending()
    {
      return DataProxy.GetEmployeeAutoEnrolmentDescending(UID);
    }

    /// <summary>
    /// For a single entity, a null from the cache means a miss. If the proxy also finds nothing,
    /// null is returned to the caller.
    /// </summary>
    public EmployeeAE AutoenrolmentLast()
    {
      if (CacheObject != null)
      {
        var lastEmployeeAutoEnrolment = CacheObject.GetEmployeeAutoEnrolmentLast(UID);
        if (lastEmployeeAutoEnrolment != null)
          return lastEmployeeAutoEnrolment;
      }
      return DataProxy.GetEmployeeAutoEnrolmentLast(UID);
    }

    /// <summary>
    /// Always answered by the proxy, even when a cache is set.
    /// </summary>
    public bool DoesEmployeeAutoEnrolmentExist(PensionSchemeIdentifier schemeUid, System.DateTime logDate, EmployeeAutoEnrolmentType aeType)
    {
      return DataProxy.DoesEmployeeAutoEnrolmentExist(UID, schemeUid, logDate, aeType);
    }

    public System.Collections.Generic.ICollection<EmployeePostponement> Postponements()
    {
      if (CacheObject != null)
      {
        var empPostponements = CacheObject.GetEmployeePostponements(UID);
        if (empPostponements != null)
          return empPostponements;
      }

      return DataProxy.GetEmployeePostponements(UID);
    }

    /// <summary>
    /// start and end go unchanged to whichever source answers. Whether the bounds are inclusive is
    /// decided there, and nothing here checks that start precedes end.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePostponement> PostponementsWithinRange(System.DateTime start, System.DateTime end)
    {
      if (CacheObject != null)
      {
        var empPostponmentsWithinDates = CacheObject.GetEmployeePostponementsWithinRange(UID, start, end);
        if (empPostponmentsWithinDates != null)
          return empPostponmentsWithinDates;
      }

      return DataProxy.GetEmployeePostponementsWithinRange(UID, start, end);
    }

    /// <summary>
    /// Unlike the on-or-after variant below, expiryDate is passed exactly as given.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePostponement> PostponementsExpireAfter(AEPostponementType postponementType, System.DateTime expiryDate)
    {
      if (CacheObject != null)
      {
        var empPostponements = CacheObject.GetEmployeePostponementsExpireAfter(UID, postponementType, expiryDate);
        if (empPostponements != null)
          return empPostponements;
      }

      return DataProxy.GetEmployeePostponementsExpireAfter(UID, postponementType, expiryDate);
    }

    /// <summary>
    /// Implemented through the "expire after" query by moving the date back one day. For example,
    /// expiryDate 10 March becomes "after 9 March", which includes 10 March. This holds only if
    /// expiry dates carry no time-of-day part.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePostponement> PostponementsExpireOnOrAfter(AEPostponementType postponementType, System.DateTime expiryDate)
    {
      if (CacheObject != null)
      {
        // The cache receives the same shifted date as the proxy so both sources answer the same
        // question.
        var empPostponementsOnOrAfter = CacheObject.GetEmployeePostponementsExpireAfter(UID, postponementType, expiryDate.AddDays(-1));
        if (empPostponementsOnOrAfter != null)
          return empPostponementsOnOrAfter;
      }

      // AddDays(-1) on DateTime.MinValue throws ArgumentOutOfRangeException, so that date cannot
      // be passed to this method.
      return DataProxy.GetEmployeePostponementsExpireAfter(UID, postponementType, expiryDate.AddDays(-1));
    }

    public System.Collections.Generic.ICollection<UpdateHistory> UpdateSummaries()
    {
      if (CacheObject != null)
      {
        var employeeUpdateSummaries = CacheObject.GetEmployeeUpdateSummaries(UID);
        if (employeeUpdateSummaries != null)
          return employeeUpdateSummaries;
      }

      return DataProxy.GetEmployeeUpdateSummaries(UID);
    }

    /// <summary>
    /// A null from both the cache and the proxy reaches the caller as null.
    /// </summary>
    public UpdateHistory UpdateLast()
    {
      if (CacheObject != null)
      {
        var lastUpdateHistory = CacheObject.GetEmployeeUpdateLatest(UID);
        if (lastUpdateHistory != null)
          return lastUpdateHistory;
      }
      return DataProxy.GetEmployeeUpdateLatest(UID);
    }

    /// <summary>
    /// A null dateWithinPeriod is forwarded; choosing the period is left to the proxy.
    /// </summary>
    public UpdateHistory Update(System.DateTime? dateWithinPeriod)
    {
      return DataProxy.GetEmployeeUpdate(UID, dateWithinPeriod);
    }

    /// <summary>
    /// Single-object lookup: as with AutoenrolmentLast(), null from the cache falls through and
    /// null from the proxy is returned.
    /// </summary>
    public EmployeeAEPay AePay()
    {
      if (CacheObject != null)
      {
        var aePay = CacheObject.GetAePay(UID);
        if (aePay != null)
          return aePay;
      }
      return DataProxy.GetAePay(UID);
    }

    /// <summary>
    /// This overload and the nullable one below reach the cache with the same UID and type value.
    /// Passing an enum literal picks this non-nullable overload.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven aeType)
    {
      if (CacheObject != null)
      {
        var aeInformationGiven = CacheObject.GetAEInformation(UID, aeType);
        if (aeInformationGiven != null)
          return aeInformationGiven;
      }
      return DataProxy.GetAEInformation(UID, aeType);
    }

    /// <summary>
    /// Read straight from the proxy without consulting the cache, unlike WorkerNotices.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployerAENotice> OptOutNotices()
    {
      return DataProxy.GetEmployeeOptOutNotices(UID);
    }

    public System.Collections.Generic.ICollection<EmployerAENotice> WorkerNotices()
    {
      if (CacheObject != null)
      {
        var getEmployeeWorkerNotices = CacheObject.GetEmployeeWorkerNotices(UID);
        if (getEmployeeWorkerNotices != null)
          return getEmployeeWorkerNotices;
      }
      return DataProxy.GetEmployeeWorkerNotices(UID);
    }

    /// <summary>
    /// Kept separate from the parameterless overload. Passing null here still calls the
    /// two-argument cache and proxy methods, not the one-argument ones.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployerAENotice> WorkerNotices(AENoticeType? noticeType)
    {
      if (CacheObject != null)
      {
        var getEmployeeWorkerNotices = CacheObject.GetEmployeeWorkerNotices(UID, noticeType);
        if (getEmployeeWorkerNotices != null)
          return getEmployeeWorkerNotices;
      }
      return DataProxy.GetEmployeeWorkerNotices(UID, noticeType);
    }

    /// <summary>
    /// Payments are read only from the proxy, whether or not a cache is set.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePayment> Payments()
    {
      return DataProxy.EmployeePayments(UID);
    }

    /// <summary>
    /// Like Payments(), this is proxy-only and keyed by UID.
    /// </summary>
    public System.Collections.Generic.ICollection<PaymentHistory> PaymentHistory()
    {
      return DataProxy.EmployeePaymentHistory(UID);
    }

    /// <summary>
    /// A null periodEnd is forwarded as is.
    /// </summary>
    public System.Collections.Generic.ICollection<PensionHistory> EmployeePensionHistoriesBeforeProcessDate(EmployeePensionIdentifier employeePensionUid, System.DateTime? periodEnd)
    {
      if (CacheObject != null)
      {
        var employeePensionHistories = CacheObject.GetEmployeePensionHistoriesBeforeProcessDate(UID, employeePensionUid, periodEnd);
        if (employeePensionHistories != null)
          return employeePensionHistories;
      }
      return DataProxy.GetEmployeePensionHistoriesBeforeProcessDate(UID, employeePensionUid, periodEnd);
    }

    /// <summary>
    /// Filters by scheme through the proxy; unlike Pensions(), it never uses the cache.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePension> EmployeePensions(PensionSchemeIdentifier schemeUid)
    {
      return DataProxy.GetEmployeePensions(UID, schemeUid);
    }

    public EmployeePension EmployeePension(PensionSchemeIdentifier pensionUid)
    {
      return DataProxy.GetEmployeePension(UID, pensionUid);
    }

    public EmployeePension EmployeePension(int pensionId)
    {
      return DataProxy.GetEmployeePension(UID, pensionId);
    }

    /// <summary>
    /// exportPeriodEnd is forwarded before exportPeriodStart, in the same order as the parameters
    /// here. A call site that swaps them is not detected.
    /// </summary>
    public EmployeePension EmployeePension(PensionSchemeIdentifier schemeUid, System.DateTime exportPeriodEnd, System.DateTime exportPeriodStart)
    {
      return DataProxy.GetEmployeePension(UID, schemeUid, exportPeriodEnd, exportPeriodStart);
    }

    /// <summary>
    /// Returns the proxy's list of active pensions without asking the cache.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePension> EmployeePensionsWhichAreActive()
    {
      return DataProxy.GetEmployeePensionsWhichAreActive(UID);
    }

    public EmployeePension EmployeePensionWhichIsActive(PensionSchemeIdentifier pensionUid)
    {
      return DataProxy.GetEmployeePensionWhichIsActive(UID, pensionUid);
    }

    /// <summary>
    /// Only the pensionId overload checks the cache; the PensionSchemeIdentifier overload always
    /// queries the proxy.
    /// </summary>
    public EmployeePension EmployeePensionWhichIsActive(int pensionId)
    {
      if (CacheObject != null)
      {
        var employeePensionWhichIsActive = CacheObject.GetEmployeePensionWhichIsActive(UID, pensionId);
        if (employeePensionWhichIsActive != null)
          return employeePensionWhichIsActive;
      }
      return DataProxy.GetEmployeePensionWhichIsActive(UID, pensionId);
    }

    /// <summary>
    /// Forwards to the proxy's primary-scheme query. Whatever it returns, including null, reaches
    /// the caller.
    /// </summary>
    public EmployeePension PrimaryPension()
    {
      return DataProxy.GetEmployeePensionPrimaryScheme(UID);
    }

    /// <summary>
    /// Proxy-only single lookup, keyed by UID.
    /// </summary>
    public EmployerAENotice EmployeeInvalidOptOutNotice()
    {
      return DataProxy.GetEmployeeInvalidOptOutNotice(UID);
    }

    /// <summary>
    /// Unlike EmployeeUpdateHistoriesWithinPeriod, this range query skips the cache.
    /// </summary>
    public System.Collections.Generic.ICollection<UpdateHistory> EmployeeUpdateHistoriesWithinRange(System.DateTime start, System.DateTime end)
    {
      return DataProxy.GetEmployeeUpdateHistoriesWithinRange(UID, start, end);
    }

    /// <summary>
    /// A single date selects the period; which period contains it is decided by the cache or the
    /// proxy.
    /// </summary>
    public System.Collections.Generic.ICollection<UpdateHistory> EmployeeUpdateHistoriesWithinPeriod(System.DateTime periodDate)
    {
      if (CacheObject != null)
      {
        var EmployeeUpdateHistories = CacheObject.GetEmployeeUpdateHistoriesWithinPeriod(UID, periodDate);
        if (EmployeeUpdateHistories != null)
          return EmployeeUpdateHistories;
      }
      return DataProxy.GetEmployeeUpdateHistoriesWithinPeriod(UID, periodDate);
    }

    /// <summary>
    /// The specification is handed to the cache as well, so a cache that supports it must evaluate
    /// the same predicate as the proxy.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> EmployeeAutoEnrolments(Specification<EmployeeAE> specification)
    {
      if (CacheObject != null)
      {
        var employeeAutoEnrolments = CacheObject.GetEmployeeAutoEnrolments(UID, specification);
        if (employeeAutoEnrolments != null)
          return employeeAutoEnrolments;
      }
      return DataProxy.GetEmployeeAutoEnrolments(UID, specification);
    }
    /// <summary>
    /// Takes a required auto-enrolment type and follows the cache-first pattern, passing the same
    /// non-nullable value to both sources.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> EmployeeAutoEnrolments(EmployeeAutoEnrolmentType aeType)
    {
      if (CacheObject != null)
      {
        var employeeAutoEnrolments = CacheObject.GetEmployeeAutoEnrolments(UID, aeType);
        if (employeeAutoEnrolments != null)
          return employeeAutoEnrolments;
      }
      return DataProxy.GetEmployeeAutoEnrolments(UID, aeType);
    }
    /// <summary>
    /// The scheme filter reads only from the proxy, even when a cache is set.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> EmployeeAutoEnrolments(PensionSchemeIdentifier schemeUid)
    {
      return DataProxy.GetEmployeeAutoEnrolments(UID, schemeUid);
    }
    /// <summary>
    /// A null dateValidPensionNoticeReceived is forwarded unchanged to the proxy.
    /// </summary>
    public UpdateHistory EmployeeUpdateHistory(System.DateTime? dateValidPensionNoticeReceived)
    {
      return DataProxy.GetEmployeeUpdateHistory(UID, dateValidPensionNoticeReceived);
    }
    /// <summary>
    /// Calling AEInformation() with no argument binds here with a null aeType, which both sources
    /// receive as null. Passing a non-nullable enum value selects the other overload.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven? aeType = default(AEInformationGiven?))
    {
      if (CacheObject != null)
      {
        var aeInformationGiven = CacheObject.GetAEInformation(UID, aeType);
        if (aeInformationGiven != null)
          return aeInformationGiven;
      }
      return DataProxy.GetAEInformation(UID, aeType);
    }
    /// <summary>
    /// The specification goes only to the proxy, unlike EmployeeAutoEnrolments(Specification),
    /// which tries the cache first.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeePostponement> EmployeePostponements(Specification<EmployeePostponement> specification)
    {
      return DataProxy.GetEmployeePostponements(UID, specification);
    }
    /// <summary>
    /// The date and the optional type go to the cache and the proxy unchanged. When the type is
    /// omitted, it is null.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> AutoenrolmentLoggedWithin(System.DateTime WithEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?))
    {
      if (CacheObject != null)
      {
        var employeeAutoEnrolments = CacheObject.GetAutoenrolmentsLoggedWithin(UID, WithEarliestQuery, employeeAutoEnrolmentType);
        if (employeeAutoEnrolments != null)
          return employeeAutoEnrolments;
      }
      return DataProxy.GetAutoenrolmentsLoggedWithin(UID, WithEarliestQuery, employeeAutoEnrolmentType);
    }
    /// <summary>
    /// Same flow as AutoenrolmentLoggedWithin, but it calls the completed-within queries on both
    /// sources.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAE> AutoenrolmentCompletedWithin(System.DateTime withEarliestQuery, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = default(EmployeeAutoEnrolmentType?))
    {
      if (CacheObject != null)
      {
        var employeeAutoEnrolments = CacheObject.GetAutoenrolmentsCompletedWithin(UID, withEarliestQuery, employeeAutoEnrolmentType);
        if (employeeAutoEnrolments != null)
          return employeeAutoEnrolments;
      }
      return DataProxy.GetAutoenrolmentsCompletedWithin(UID, withEarliestQuery, employeeAutoEnrolmentType);
    }

    /// <summary>
    /// Returns one EmployeePostponement rather than a collection, and reads only from the proxy.
    /// </summary>
    public EmployeePostponement PostponementsStartingFrom(AEPostponementType postponementType, System.DateTime postponeFrom)
    {
      return DataProxy.GetEmployeePostponementsStartingFrom(UID, postponementType, postponeFrom);
    }

    /// <summary>
    /// The overload with dateDue bypasses the cache, while the two-argument overload below uses it.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven aeType, System.DateTime dateDue, System.DateTime? dateGiven)
    {
      return DataProxy.GetAEInformation(UID, aeType, dateDue, dateGiven);
    }

    /// <summary>
    /// dateGiven may be null and is forwarded as is to both the cache and the proxy.
    /// </summary>
    public System.Collections.Generic.ICollection<EmployeeAEInformationGiven> AEInformation(AEInformationGiven aeType, System.DateTime? dateGiven)
    {
      if (CacheObject != null)
      {
        var aeInformationGiven = CacheObject.GetAEInformation(UID, aeType, dateGiven);
        if (aeInformationGiven != null)
          return aeInformationGiven;
      }
      return DataProxy.GetAEInformation(UID, aeType, dateGiven);
    }

    /// <summary>
    /// The parameter name suggests an on-or-after boundary; that inclusiveness is decided by the
    /// cache and proxy, not here.
    /// </summary>
    public EmployeePension EmployeePensionJoinedAfter(PensionSchemeIdentifier schemeUid, System.DateTime joinedSchemeOnOrAfter)
    {
      if (CacheObject != null)
      {
        var employeePensionJoinedAfter = CacheObject.GetEmployeePensionJoinedAfter(UID, schemeUid, joinedSchemeOnOrAfter);
        if (employeePensionJoinedAfter != null)
          return employeePensionJoinedAfter;
      }
      return DataProxy.GetEmployeePensionJoinedAfter(UID, schemeUid, joinedSchemeOnOrAfter);
    }

  }

}

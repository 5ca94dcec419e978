/*
 * Reads an employee's auto-enrolment records through repositories exposed by the inherited
 * Context: notices, pension memberships, year-to-date pension figures, update and payment
 * histories, postponements, information-given entries, pay values, departments and cost centres.
 * Most methods chain criteria onto an entity specification and pass it to the matching
 * repository's Find, FindOne or FindByKey, so the filtering happens in the repository. Some
 * overloads instead load every record for the employee through a sibling method, then filter, sort
 * or test that list in memory with LINQ. No field is declared here; the only shared state is the
 * context handed to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using LinqSpecs;
using SDK.DomainServices.Interfaces;

using SDK.CrossCutting;

using Autoenrolment.DomainServices;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.AppServices.DataProxies
{
    /// <summary>
    /// Every query goes through the Context property inherited from BaseDataProxy, which the
    /// constructor supplies.
    /// </summary>
    public class EmployeeNavigationDataProxy : BaseDataProxy, IEmployeeNavigationDataProxy
    {
        /// <param name="context">context that will be used when connecting to the data repository</param>
        public EmployeeNavigationDataProxy(ICommonContext context)
            : base(context)
        { }

        /// <summary>
        /// Filters on both employee and notice type in the repository, unlike the two-argument
        /// GetEmployeeWorkerNotices, which fetches first and filters afterwards.
        /// </summary>
        public ICollection<EmployerAENotice> GetEmployeeOptOutNotices(EmployeeIdentifier employeeUid)
        {
            return Context.EmployerNotices.Find<EmployerAENotice>(new EmployerAENoticeEntitySpecification()
                .WithEmployeeReference(employeeUid)
                .WithNoticeType(AENoticeType.OptOutNotice)
            );
        }

        /// <summary>
        /// No type filter, so every notice for the employee comes back; the two-argument overload
        /// below builds on this result.
        /// </summary>
        public ICollection<EmployerAENotice> GetEmployeeWorkerNotices(EmployeeIdentifier employeeUid)
        {
            EmployerAENoticeEntitySpecification spec = new EmployerAENoticeEntitySpecification()
                .WithEmployeeReference(employeeUid);

            return Context.EmployerNotices.Find<EmployerAENotice>(spec);
        }


        /// <summary>
        /// Loads all notices through the one-argument overload, then filters that list in memory
        /// and copies the matches into a new List. The comparison is lifted to nullable, so passing
        /// OptOutNotice keeps only those notices, while passing null keeps only notices whose
        /// NoticeType compares equal to null.
        /// </summary>
        public ICollection<EmployerAENotice> GetEmployeeWorkerNotices(EmployeeIdentifier employeeUid, AENoticeType? noticeType)
        {
            return GetEmployeeWorkerNotices(employeeUid).AsQueryable().Where(me => me.NoticeType == noticeType).ToList();

        }

        /// <summary>
        /// Limits history rows to this employee and to the scheme of the given membership. The rows
        /// are bounded below by the date that membership joined the scheme and above by periodEnd.
        /// </summary>
        public ICollection<PensionHistory> GetEmployeePensionHistoriesBeforeProcessDate(EmployeeIdentifier employeeUid, EmployeePensionIdentifier employeePensionUid, DateTime? periodEnd)
        {

            return Context.PensionHistories.Find<PensionHistory>(new PensionHistoryEntitySpecification()
              .WithEmployeeReference(employeeUid)
              .WithSchemeReference((Int16)employeePensionUid.SchemeReference)
              .AfterProcessDate(employeePensionUid.JoinedScheme)
              .BeforeProcessDate(periodEnd)
            );
        }

        /// <summary>
        /// Same criteria as GetEmployeePensions(employeeUid). The generic argument makes Find
        /// return HillValleyEmployeePension instances instead of EmployeePension.
        /// </summary>
        public ICollection<HillValleyEmployeePension> GetHillValleyEmployeePensions(EmployeeIdentifier employeeUid)
        {
            EmployeePensionEntitySpecification spec = new EmployeePensionEntitySpecification()
                .WithEmployeeReference(employeeUid);

            return Context.EmployeePensions.Find<HillValleyEmployeePension>(spec);
        }

        /// <summary>
        /// Returns the employee's memberships across all schemes.
        /// </summary>
        public ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier employeeUid)
        {
            EmployeePensionEntitySpecification spec = new EmployeePensionEntitySpecification().WithEmployeeReference(employeeUid);

            return Context.EmployeePensions.Find<EmployeePension>(spec);
        }

        /// <summary>
        /// Returns a collection, so several memberships of one scheme can come back; the
        /// GetEmployeePension overload with the same arguments passes these criteria to FindOne
        /// instead.
        /// </summary>
        public ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid)
        {
            return Context.EmployeePensions.Find<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithPensionScheme(schemeUid)
                        );

        }

        /// <summary>
        /// Single-result form of the collection overload above, with identical criteria passed to
        /// FindOne.
        /// </summary>
        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionUid)
        {
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithPensionScheme(pensionUid)
                        );
        }

        /// <summary>
        /// Identifies the scheme by an int id rather than a PensionSchemeIdentifier, using the
        /// WithPensionScheme overload that takes the number.
        /// </summary>
        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int pensionId)
        {
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithPensionScheme(pensionId)
                        );
        }


        /// <summary>
        /// Adds the joined-scheme date to the int-keyed lookup, so one of several memberships of
        /// the same scheme can be singled out by its joining date.
        /// </summary>
        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int pensionId, DateTime? joinedScheme)
        {
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithPensionScheme(pensionId)
                            .WithJoinedScheme(joinedScheme)
                        );
        }


        /// <summary>
        /// The period end comes before the period start in this signature. Joining must fall on or
        /// before the end and on or after the start, as the criteria are named. For a period of day
        /// 1 to day 30, joining on day 1 or day 15 matches, but joining on day 31 does not.
        /// </summary>
        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime exportPeriodEnd, DateTime exportPeriodStart)
        {
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithPensionScheme(schemeUid)
                            .WithJoinedSchemeOnOrBefore(exportPeriodEnd)
                            .WithJoinedSchemeOnOrAfter(exportPeriodStart)
                        );
        }

        /// <summary>
        /// WithActivePension takes the employee itself, so no separate employee-reference criterion
        /// is chained.
        /// </summary>
        public ICollection<EmployeePension> GetEmployeePensionsWhichAreActive(EmployeeIdentifier employeeUid)
        {
            return Context.EmployeePensions.Find<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithActivePension(employeeUid)
                        );
        }

        public EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionUid)
        {
            // Narrows the active memberships to one scheme and expects a single result from
            // FindOne.
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithActivePension(employeeUid)
                            .WithPensionScheme(pensionUid)
                        );
        }

        public EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid, int pensionId)
        {
            // Same as the overload above, with the scheme given as an int id.
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithActivePension(employeeUid)
                            .WithPensionScheme(pensionId)
                        );
        }

        public EmployeePension GetEmployeePensionPrimaryScheme(EmployeeIdentifier employeeUid)
        {
            // Filters on the raw Reference of the identifier rather than the identifier object,
            // together with the primary-scheme flag set to true.
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                            .WithEmployeeReference(employeeUid.Reference)
                            .WithPrimaryScheme(true)
                        );
        }


        public ICollection<EmployeePensionYTD> GetEmployeePensionYtds(EmployeeIdentifier employeeUid, EmployeePensionIdentifier employeePensionUid)
        {
            // Year-to-date rows for one employee and one of their memberships; the whole
            // membership identifier is passed to WithEmployeeSchemeReference.
            return Context.EmployeePensionsYTDs.Find<EmployeePensionYTD>(new EmployeePensionYTDEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithEmployeeSchemeReference(employeePensionUid)
                        );
        }

        public EmployerAENotice GetEmployeeInvalidOptOutNotice(EmployeeIdentifier employeeUid)
        {
            // Uses FindOne, where the opt-out query uses Find, and returns a single notice of type
            // InvalidOptOutNotice.
            return Context.EmployerNotices.FindOne<EmployerAENotice>(new EmployerAENoticeEntitySpecification()
                .WithEmployeeReference(employeeUid)
                .WithNoticeType(AENoticeType.InvalidOptOutNotice)
            );
        }

        public ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWithinRange(EmployeeIdentifier employeeUid, DateTime start, DateTime end)
        {
            // Matches the employee's histories whose dates fall between start and end.
            return Context.UpdateHistories.Find<UpdateHistory>(
                                            new UpdateHistoryEntitySpecification()
                                                .WithDateRange(start, end)
                                                .WithEmployeeReference(employeeUid)
                                        );
        }

        public ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWithinPeriod(EmployeeIdentifier employeeUid, DateTime periodDate)
        {
            // Takes a single date instead of a range and matches histories whose period contains
            // that date.
            return Context.UpdateHistories.Find<UpdateHistory>(
                                            new UpdateHistoryEntitySpecification()
                                                .WithDateWithinPeriod(periodDate)
                                                .WithEmployeeReference(employeeUid)
                                        );
        }

        public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, Specification<EmployeeAE> specification)
        {

            // With one argument, the call binds to the overload whose optional type defaults to
            // null, so every enrolment is fetched. The caller's specification is then converted to
            // an expression and applied to that list in memory.
            return GetEmployeeAutoEnrolments(employeeUid).AsQueryable().Where(specification.ToExpression()).ToList();

        }

        public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, EmployeeAutoEnrolmentType aeType)
        {
            // A non-nullable type argument binds here rather than to the nullable overload,
            // because the exact type match wins overload resolution; the type filter then runs in
            // memory over all enrolments.
            return GetEmployeeAutoEnrolments(employeeUid).AsQueryable().Where(
                            new EmployeeAutoEnrolmentSpecification().WithAutoEnrolmentType(aeType).ToExpression()
                        ).ToList();
        }



        public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = null)
        {
            // With a type, the repository filters on employee and type. Called with no second
            // argument, the default null skips this branch, and every enrolment for the employee
            // is returned; the in-memory helpers in this class depend on that path.
            if(employeeAutoEnrolmentType.HasValue)
            {
                return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(
                                    new EmployeeAutoEnrolmentEntitySpecification()
                                        .WithEmployeeReference(employeeUid)
                                        .WithAutoEnrolmentType(employeeAutoEnrolmentType)
                               );
            }

            // Fallback when no type is given, so the query uses the employee criterion alone.
            return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(
                                    new EmployeeAutoEnrolmentEntitySpecification()
                                        .WithEmployeeReference(employeeUid)
                               );
        }

        public bool DoesEmployeeAutoEnrolmentExist(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, DateTime logDate, EmployeeAutoEnrolmentType aeType)
        {
            // Loads every enrolment, then tests in memory for one matching scheme, the logDate
            // criterion and type; Any stops at the first match.
            var anyValue = GetEmployeeAutoEnrolments(employeeUid).AsQueryable().Where(
                                            new EmployeeAutoEnrolmentSpecification()
                                                    .WithPensionScheme(schemeUid)
                                                    .WithEarliestQuery(logDate)
                                                    .WithAutoEnrolmentType(aeType)
                                                    .ToExpression()

                                            ).Any();

            return anyValue;
        }

        public ICollection<EmployeeAE> GetEmployeeAutoEnrolmentDescending(EmployeeIdentifier employeeUid)
        {
            var schemes =  GetEmployeeAutoEnrolments(employeeUid);

            // Returns null rather than an empty collection when the employee has no enrolments, so
            // callers must check for null before iterating.
            if (schemes.Any())
            {
                // Sorts newest first by TypedUID.DateLogged. OrderByDescending is stable, so
                // entries logged at the same moment keep their loaded order.
                return schemes.OrderByDescending(x => x.TypedUID.DateLogged).ToList();
            }

            return null;

        }

        public EmployeeAE GetEmployeeAutoEnrolmentLast(EmployeeIdentifier employeeUid)
        {
            var schemes = GetEmployeeAutoEnrolments(employeeUid);

            // Returns null when there are no enrolments, which also keeps Last from throwing on an
            // empty sequence.
            if (schemes.Any())
            {
                // Sorting ascending and taking Last gives the latest DateLogged, and a tie goes to
                // the entry loaded last. For example, A (day 1), B (day 3), C (day 3) sort to A,
                // B, C, so C is returned.
                return schemes.OrderBy(x => x.TypedUID.DateLogged).Last();
            }

            return null;

        }

        public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid)
        {
            // Repository-side filter on employee and scheme. This overload is reached only when a
            // PensionSchemeIdentifier is passed.
            return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(
                                      new EmployeeAutoEnrolmentEntitySpecification()
                                          .WithEmployeeReference(employeeUid)
                                          .WithPensionScheme(schemeUid)
                                  );


        }

        public UpdateHistory GetEmployeeUpdateHistory(EmployeeIdentifier employeeUid, DateTime? dateValidPensionNoticeReceived)
        {
            // Returns one history whose period contains the date a valid pension notice was
            // received; the nullable date goes straight to the criterion.
            return Context.UpdateHistories.FindOne<UpdateHistory>(
                new UpdateHistoryEntitySpecification()
                    .WithEmployeeReference(employeeUid)
                    .WithDateWithinPeriod(dateValidPensionNoticeReceived)
            );
        }

        public ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven? aeType = null)
        {
            // Value is read only after the null check, so it cannot throw here; both branches
            // filter on the raw employee Reference.
            if (aeType != null)
            {
                return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>(
                    new EmployeeAEInfoGivenEntitySpecification()
                        .WithEmployeeReference(employeeUid.Reference)
                        .WithInformationType(aeType.Value)
                );
            }

            return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>(
                    new EmployeeAEInfoGivenEntitySpecification()
                        .WithEmployeeReference(employeeUid.Reference)
                );
        }

        public ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier employeeUid)
        {

            // Returns all postponements for the employee; the specification overload below filters
            // this result.
            EmployeeAEPostponementEntitySpecification spec = new EmployeeAEPostponementEntitySpecification()
                .WithEmployeeReference(employeeUid);

            return Context.EmployeePostponement.Find<EmployeePostponement>(spec);
        }

        public ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier employeeUid, Specification<EmployeePostponement> specification)
        {
            // Applies the caller's specification through the WhereSpecification extension to the
            // collection already loaded.
            return GetEmployeePostponements(employeeUid).WhereSpecification(specification);
        }

        public ICollection<EmployeePostponement> GetEmployeePostponementsWithinRange(EmployeeIdentifier employeeUid, DateTime start, DateTime end)
        {

            // Filters in the repository on employee and on postponements falling within start and
            // end.
            EmployeeAEPostponementEntitySpecification spec = new EmployeeAEPostponementEntitySpecification()
                 .WithEmployeeReference(employeeUid).WithPostponementInDateRange(start, end);

            return Context.EmployeePostponement.Find<EmployeePostponement>(spec);

        }

        public EmployeePostponement GetEmployeePostponementsStartingFrom(EmployeeIdentifier employeeUid, AEPostponementType postponementType, DateTime postponeFrom)
        {
            // Returns a single record from FindOne: the postponement of the given type that starts
            // at postponeFrom.
            return Context.EmployeePostponement.FindOne<EmployeePostponement>(new EmployeeAEPostponementEntitySpecification()
                    .WithEmployeeReference(employeeUid)
                    .WithPostponementType(postponementType)
                    .WithPostponementStart(postponeFrom)
                );
        }

        public ICollection<EmployeePostponement> GetEmployeePostponementsExpireAfter(EmployeeIdentifier employeeUid, AEPostponementType postponementType, DateTime expiryDate)
        {
            // Returns a collection of the employee's postponements of the given type whose expiry
            // falls after expiryDate.
            EmployeeAEPostponementEntitySpecification spec = new EmployeeAEPostponementEntitySpecification()
                .WithEmployeeReference(employeeUid)
                .WithPostponementType(postponementType)
                .WithExpiryAfter(expiryDate);

            return Context.EmployeePostponement.Find<EmployeePostponement>(spec);
        }

        public EmployeeAEPay GetEmployeeAePaySummaries(EmployeeIdentifier employeeUid)
        {

            // Returns a single pay-values record for the employee; GetAePay builds the identical
            // query.
            EmployeePayValuesEntitySpecification payValuesSpec = new EmployeePayValuesEntitySpecification().WithEmployeeReference(employeeUid);

            return Context.EmployeePayValues.FindOne<EmployeeAEPay>(payValuesSpec);
        }

        public ICollection<UpdateHistory> GetEmployeeUpdateSummaries(EmployeeIdentifier employeeUid)
        {
            // No ordering is applied here; GetEmployeeUpdateLatest sorts this result itself.
            UpdateHistoryEntitySpecification spec = new UpdateHistoryEntitySpecification()
               .WithEmployeeReference(employeeUid);
         
            return Context.UpdateHistories.Find<UpdateHistory>(spec);
        }

        public UpdateHistory GetEmployeeUpdateLatest(EmployeeIdentifier employeeUid)
        {

            var enumerations = GetEmployeeUpdateSummaries(employeeUid);

            // Returns null when the employee has no histories, so Last is never called on an empty
            // list.
            if (enumerations.Count > 0)
            {
                // Sorts ascending by ProcessDate and takes Last, giving the latest process date.
                // Among equal dates, the history loaded last wins.
                var latestEnumeration = enumerations.OrderBy(x => x.ProcessDate).Last();
                return latestEnumeration;
            }


            return null;


        }

        public UpdateHistory GetEmployeeUpdate(EmployeeIdentifier employeeUid, DateTime? dateWithinPeriod)
        {

            // Same criteria as GetEmployeeUpdateHistory: the employee's history whose period
            // contains the given date.
            return Context.UpdateHistories.FindOne<UpdateHistory>(
                                                                    new UpdateHistoryEntitySpecification()
                                                                        .WithEmployeeReference(employeeUid)
                                                                        .WithDateWithinPeriod(dateWithinPeriod)
                                                                    );

        }

        public EmployeeAEPay GetAePay(EmployeeIdentifier employeeUid)
        {
            // Same query as GetEmployeeAePaySummaries.
            EmployeePayValuesEntitySpecification payValuesSpec = new EmployeePayValuesEntitySpecification().WithEmployeeReference(employeeUid);
            
            return Context.EmployeePayValues.FindOne<EmployeeAEPay>(payValuesSpec);
        }
        public ICollection<EmployeePayment> EmployeePayments(EmployeeIdentifier employeeUid)
        {
            
            // Returns every payment record for the employee.
            return Context.EmployeePayments.Find<EmployeePayment>(new EmployeePaymentEntitySpecification().WithEmployeeReference(employeeUid));
        }
        public ICollection<PaymentHistory> EmployeePaymentHistory(EmployeeIdentifier employeeUid)
        {
            // Returns every payment history row for the employee.
            return Context.PaymentHistories.Find<PaymentHistory>(new PaymentHistoryEntitySpecification().WithEmployeeReference(employeeUid));
        }
        public Department GetDepartment(DepartmentIdentifier departmentUid)
        {
            // Looks up the department directly by its key, without a specification.
            return Context.Departments.FindByKey<Department>(departmentUid);
        }

        public CostCentre GetCostCentre(CostCentreIdentifier costCentreUid)
        {
            // Looks up the cost centre directly by its key, without a specification.
            return Context.CostCentres.FindByKey<CostCentre>(costCentreUid);
        }


        public ICollection<EmployeeAE> GetAutoenrolmentsLoggedWithin(EmployeeIdentifier employeeUid, DateTime earliestDate, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = null)
        {
            // Starts from the raw employee Reference plus the earliest-logged criterion.
            var employeeAeSpec = new EmployeeAutoEnrolmentEntitySpecification()
                .WithEmployeeReference(employeeUid.Reference)
                .WithEarliestLoggedQuery(earliestDate);
            if (employeeAutoEnrolmentType != null)
            {
                // The type criterion is added only when a type is supplied. The result is assigned
                // back so the criterion is kept whether the call returns the same instance or a
                // new one.
                employeeAeSpec = employeeAeSpec.WithAutoEnrolmentType(employeeAutoEnrolmentType);
            }

            return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(employeeAeSpec);
        }
        public ICollection<EmployeeAE> GetAutoenrolmentsCompletedWithin(EmployeeIdentifier employeeUid, DateTime earliestDate, EmployeeAutoEnrolmentType? employeeAutoEnrolmentType = null)
        {
            // Same shape as GetAutoenrolmentsLoggedWithin, but the date criterion applies to
            // completion rather than logging.
            var employeeAeSpec = new EmployeeAutoEnrolmentEntitySpecification()
                .WithEmployeeReference(employeeUid.Reference)
                .WithEarliestCompletedQuery(earliestDate);
            if (employeeAutoEnrolmentType != null)
            {
                employeeAeSpec = employeeAeSpec.WithAutoEnrolmentType(employeeAutoEnrolmentType);
            }

            return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(employeeAeSpec);
        }

        public ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven aeType, DateTime dateDue, DateTime? dateGiven)
        {
            // Matches on information type, due date and given date; a null dateGiven is passed to
            // its criterion unchanged.
            return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>
                    (
                        new EmployeeAEInfoGivenEntitySpecification()
                            .WithEmployeeReference(employeeUid)
                            .WithInformationType(aeType)
                            .WithDateDue(dateDue)
                            .WithDateGiven(dateGiven)
                    );

        }

        public ICollection<EmployeeAEInformationGiven> GetAEInformation(EmployeeIdentifier employeeUid, AEInformationGiven aeType, DateTime? dateGiven)
        {
            // Same as the overload above, without the due-date criterion.
            return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>
                     (
                         new EmployeeAEInfoGivenEntitySpecification()
                             .WithEmployeeReference(employeeUid)
                             .WithInformationType(aeType)
                             .WithDateGiven(dateGiven)
                     );
        }
        
        public EmployeePension GetEmployeePensionJoinedAfter(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, System.DateTime joinedSchemeOnOrAfter)
        {
            // Returns one membership of the scheme that joined on or after the given date, with no
            // upper bound, unlike the export-period overload.
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                                                                    .WithPensionScheme(schemeUid)
                                                                    .WithEmployeeReference(employeeUid)
                                                                    .WithJoinedSchemeOnOrAfter(joinedSchemeOnOrAfter)
                                                            );
        }

        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, PensionSchemeIdentifier schemeUid, System.DateTime? joinedScheme)
        {
            // Counterpart of the int-keyed joined-scheme overload: it takes a
            // PensionSchemeIdentifier and passes the nullable joining date to WithJoinedScheme.
            return Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                                                                    .WithEmployeeReference(employeeUid)
                                                                    .WithPensionScheme(schemeUid)
                                                                    .WithJoinedScheme(joinedScheme)
                                                            );
        }

    }
}

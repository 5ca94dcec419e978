/*
 * Runs searches and lookups against the shared common context and returns matching entity records
 * for many payroll, pension, payment and employee data sets. Nearly every public method follows
 * the same steps. It creates a new specification object, configures it with one call (a free-text
 * search term, a date, a statutory payment type plus a date, or an employee reference), and passes
 * it to `Find` or `FindOne` on the matching context set. `GetCompany` and `AllUpdateHistories`
 * skip the specification and call `Read` directly. The only state is the `Context` inherited from
 * `BaseDataProxy`, so calls do not depend on each other and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GDPR.DomainServices.Interfaces.DataProxies;
using GDPR.DomainServices.Projections;
using GDPR.DomainServices.Specification;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.AppServices.DataProxies
{
    /// <summary>
    /// Keeps no fields of its own. Each query reaches data through the inherited `Context`, so the
    /// proxy holds whatever context it was built with for as long as the proxy lives.
    /// </summary>
    public class GDPRDataProxy : BaseDataProxy, IGDPRServicesDataProxy
    {
        /// <summary>
        /// The context is handed straight to the base class, and every method in this class reads
        /// through it. A proxy built with a different context queries that context's sets.
        /// </summary>
        public GDPRDataProxy(ICommonContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Returns the first record yielded by an unfiltered `Read` of the company set. If the set
        /// is empty, `FirstOrDefault` returns the type's default (null for a reference type)
        /// instead of throwing. If several companies exist, the one returned depends on the order
        /// `Read` yields them.
        /// </summary>
        public Company GetCompany()
        {
            return Context.Company.Read<Company>().FirstOrDefault();
        }

        /// <summary>
        /// Template for every `AdHoc` method below. A fresh specification is configured by
        /// `MultiFieldSearch` with the caller's term and then run through `Find` on one context
        /// set. How the term is matched across fields, and what an empty or null term does, is
        /// decided inside the specification.
        /// </summary>
        public ICollection<Employee> AdHocEmployees(string searchTerm)
        {
            // A new specification is built on each call because the next line changes it in place.
            // Sharing one instance would carry criteria from one search into the next.
            var spec = new EmployeeEntitySpecification();
            // The result of this call is ignored. Only the specification's changed state matters,
            // so it must run before `Find`, or the query runs with no search criteria.
            spec.MultiFieldSearch(searchTerm);

            // The generic argument must match the entity type of the set being queried. Here the
            // `Employees` set is read as `Employee`, and the same set and type serve
            // `EmployeeLeaveDate` and `GetEmployee` further down.
            return Context.Employees.Find<Employee>(spec);
        }

        public ICollection<EmployeeHistory> AdHocEmployeeHistory(string searchTerm)
        {
            var spec = new EmployeeHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeHistory.Find<EmployeeHistory>(spec);
        }

        /// <summary>
        /// Searches the payments bank account set only. Company, HMRC and employee bank accounts
        /// each have their own method and specification further down, so a search across every kind
        /// of bank account needs several calls.
        /// </summary>
        public ICollection<PaymentsBankAccount> AdHocBankAccounts(string searchTerm)
        {
            var spec = new PaymentsBankAccountSpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentsBankAccounts.Find<PaymentsBankAccount>(spec);
        }

        /// <summary>
        /// Same template applied to the auto-enrolment settings set, with its own specification
        /// type.
        /// </summary>
        public ICollection<AutoEnrolmentSettings> AdHocAutoEnrolmentSettings(string searchTerm)
        {
            var spec = new AutoEnrolmentSettingsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.AutoEnrolmentSettings.Find<AutoEnrolmentSettings>(spec);
        }

        public ICollection<PaymentsBatchReference> AdHocBatchReferences(string searchTerm)
        {
            var spec = new PaymentsBatchReferenceEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentsBatchReferences.Find<PaymentsBatchReference>(spec);
        }

        public ICollection<PaymentsCreditor> AdHocCreditor(string searchTerm)
        {
            var spec = new PaymentsCreditorEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentsCreditors.Find<PaymentsCreditor>(spec);
        }

        /// <summary>
        /// The specification name is singular (`PaymentsTag...`) while the entity and set use
        /// `PaymentsTags`. Both names must stay as they are to compile against those types.
        /// </summary>
        public ICollection<PaymentsTags> AdHocTags(string searchTerm)
        {
            var spec = new PaymentsTagEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentsTags.Find<PaymentsTags>(spec);
        }

        public ICollection<PaymentsTransaction> AdHocTransaction(string searchTerm)
        {
            var spec = new PaymentsTransactionSpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentsTransactions.Find<PaymentsTransaction>(spec);
        }

        /// <summary>
        /// The set queried is `Context.Absences`, but its records are read as `AbsenceHistory`. The
        /// set name and the entity name differ here, so renaming one does not imply the other.
        /// </summary>
        public ICollection<AbsenceHistory> AdHocAbsenceHistory(string searchTerm)
        {
            var spec = new AbsenceHistorySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.Absences.Find<AbsenceHistory>(spec);
        }

        public ICollection<AttachmentHistory> AdHocAttachmentHistory(string searchTerm)
        {
            var spec = new AttachmentHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.AttachmentHistory.Find<AttachmentHistory>(spec);
        }

        public ICollection<SubmissionSettings> AdHocSubmissionSettings(string searchTerm)
        {
            var spec = new SubmissionSettingsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.SubmissionSettings.Find<SubmissionSettings>(spec);
        }

        /// <summary>
        /// The set is the singular `Context.UserName`, read as `UserName` records with the matching
        /// specification.
        /// </summary>
        public ICollection<UserName> AdHocUserNames(string searchTerm)
        {
            var spec = new UserNameEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.UserName.Find<UserName>(spec);
        }

        public ICollection<VarianceReport> AdHocVarianceReports(string searchTerm)
        {
            var spec = new VarianceReportEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.VarianceReport.Find<VarianceReport>(spec);
        }

        public ICollection<PostStagingDateDetails> AdHocPostStagingDateDetails(string searchTerm)
        {
            var spec = new PostStagingDateDetailsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PostStagingDateDetails.Find<PostStagingDateDetails>(spec);
        }

        /// <summary>
        /// Follows the same pattern, so exceptions are searched by free text exactly like the other
        /// ad-hoc sets.
        /// </summary>
        public ICollection<PVEExceptions> AdHocPVEExceptions(string searchTerm)
        {
            var spec = new PVEExceptionsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PVEExceptions.Find<PVEExceptions>(spec);
        }

        public ICollection<PensionHistory> AdHocPensionHistory(string searchTerm)
        {
            var spec = new PensionHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PensionHistories.Find<PensionHistory>(spec);
        }

        public ICollection<PayrollTasks> AdHocPayrollTasks(string searchTerm)
        {
            var spec = new PayrollTasksEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PayrollTasks.Find<PayrollTasks>(spec);
        }

        public ICollection<AttachmentType> AdHocAttachmentTypes(string searchTerm)
        {
            var spec = new AttachmentTypeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.AttachmentTypes.Find<AttachmentType>(spec);
        }

        public ICollection<PaymentHistory> AdHocPaymentHistories(string searchTerm)
        {
            var spec = new PaymentHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentHistories.Find<PaymentHistory>(spec);
        }

        public ICollection<PaymentType> AdHocPaymentTypes(string searchTerm)
        {
            var spec = new PaymentTypeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PaymentTypes.Find<PaymentType>(spec);
        }

        public ICollection<P38AEmployees> AdHocP38AEmployees(string searchTerm)
        {
            var spec = new P38AEmployeesEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.P38AEmployees.Find<P38AEmployees>(spec);
        }

        public ICollection<P32Payments> AdHocP32Payments(string searchTerm)
        {
            var spec = new P32PaymentsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.P32Payments.Find<P32Payments>(spec);
        }

        public ICollection<NationalHoliday> AdHocNationalHolidays(string searchTerm)
        {
            var spec = new NationalHolidayEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.NationalHolidays.Find<NationalHoliday>(spec);
        }

        /// <summary>
        /// This specification type has no `Entity` in its name, unlike most of its neighbours. The
        /// payments bank account, payments transaction, absence history, contact address, cost
        /// centre and criteria query specifications are the same.
        /// </summary>
        public ICollection<CompanyBankAccount> AdHocCompanyBankAccount(string searchTerm)
        {
            var spec = new CompanyBankAccountSpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.CompanyBankAccounts.Find<CompanyBankAccount>(spec);
        }

        public ICollection<PensionScheme> AdHocPensionSchemes(string searchTerm)
        {
            var spec = new PensionSchemeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.PensionSchemes.Find<PensionScheme>(spec);
        }

        public ICollection<NominalLink> AdHocNominalLink(string searchTerm)
        {
            var spec = new NominalLinkEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.NominalLink.Find<NominalLink>(spec);
        }

        public ICollection<LoanType> AdHocLoanType(string searchTerm)
        {
            var spec = new LoanTypeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.LoanType.Find<LoanType>(spec);
        }

        public ICollection<LoanHistory> AdHocLoanHistory(string searchTerm)
        {
            var spec = new LoanHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.LoanHistory.Find<LoanHistory>(spec);
        }

        public ICollection<MailItems> AdHocMailItems(string searchTerm)
        {
            var spec = new MailItemsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.MailItems.Find<MailItems>(spec);
        }

        public ICollection<ContactAddress> AdHocContactAddresses(string searchTerm)
        {
            var spec = new ContactAddressSpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.ContactAddresses.Find<ContactAddress>(spec);
        }

        /// <summary>
        /// The specification name is plural (`CostCentresSpecification`), while the entity and set
        /// use `CostCentre`/`CostCentres`.
        /// </summary>
        public ICollection<CostCentre> AdHocCostCentre(string searchTerm)
        {
            var spec = new CostCentresSpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.CostCentres.Find<CostCentre>(spec);
        }

        public ICollection<HMRCBankAccount> AdHocHMRCBankAccounts(string searchTerm)
        {
            var spec = new HMRCBankAccountEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.HMRCBankAccounts.Find<HMRCBankAccount>(spec);
        }

        public ICollection<HolidayScheme> AdHocHolidaySchemes(string searchTerm)
        {
            var spec = new HolidaySchemeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.HolidaySchemes.Find<HolidayScheme>(spec);
        }

        public ICollection<Forecast> AdHocForecast(string searchTerm)
        {
            var spec = new ForecastEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.Forecast.Find<Forecast>(spec);
        }

        /// <summary>
        /// Employer auto-enrolment notices live in the set named `EmployerNotices`, read as
        /// `EmployerAENotice`.
        /// </summary>
        public ICollection<EmployerAENotice> AdHocEmployerAENotice(string searchTerm)
        {
            var spec = new EmployerAENoticeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployerNotices.Find<EmployerAENotice>(spec);
        }

        /// <summary>
        /// The free-text counterpart of the statutory date queries below. All of them query the
        /// `EmployeeStatutory` set with the same specification type, configured differently.
        /// </summary>
        public ICollection<EmployeeStatutory> AdHocEmployeeStatutory(string searchTerm)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        public ICollection<EmployeePersonalCars> AdHocEmployeePersonalCars(string searchTerm)
        {
            var spec = new EmployeePersonalCarsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeePersonalCars.Find<EmployeePersonalCars>(spec);
        }

        public ICollection<PensionType> AdHocPensionTypes(string searchTerm)
        {
            var spec = new PensionTypeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            // Reads from the set named `PensionType` (singular) as `PensionType` records.
            return Context.PensionType.Find<PensionType>(spec);
        }

        public ICollection<EmployeeJobHistory> AdHocEmployeeJobHistory(string searchTerm)
        {
            var spec = new EmployeeJobHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeJobHistory.Find<EmployeeJobHistory>(spec);
        }

        public ICollection<EmployeeGARRADEXPensionInfo> AdHocEmployeeGARRADEXPensionInfo(string searchTerm)
        {
            var spec = new EmployeeGARRADEXPensionInfoEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeGARRADEXPensionInfo.Find<EmployeeGARRADEXPensionInfo>(spec);
        }

        public ICollection<CustomReport> AdHocCustomReport(string searchTerm)
        {
            var spec = new CustomReportEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.CustomReport.Find<CustomReport>(spec);
        }

        public ICollection<DeductionHistory> AdHocDeductionHistory(string searchTerm)
        {
            var spec = new DeductionHistoryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.DeductionHistory.Find<DeductionHistory>(spec);
        }

        public ICollection<DeductionType> AdHocDeductionType(string searchTerm)
        {
            var spec = new DeductionTypeEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.DeductionTypes.Find<DeductionType>(spec);
        }

        public ICollection<Department> AdHocDepartment(string searchTerm)
        {
            var spec = new DepartmentEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.Departments.Find<Department>(spec);
        }

        /// <summary>
        /// This specification type and the `EmployeeAppraisals` set are also used by
        /// `DateOfAppraisal`. A change to either affects both the text search and the date lookup.
        /// </summary>
        public ICollection<EmployeeAppraisal> AdHocEmployeeAppraisal(string searchTerm)
        {
            var spec = new EmployeeAppraisalEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeAppraisals.Find<EmployeeAppraisal>(spec);
        }

        public ICollection<EmployeeAttachment> AdHocEmployeeAttachment(string searchTerm)
        {
            var spec = new EmployeeAttachmentEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeAttachment.Find<EmployeeAttachment>(spec);
        }

        /// <summary>
        /// The set is `EmployeePension` (singular) but the entity and specification use
        /// `EmployeePensions`.
        /// </summary>
        public ICollection<EmployeePensions> AdHocEmployeePension(string searchTerm)
        {
            var spec = new EmployeePensionsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeePension.Find<EmployeePensions>(spec);
        }

        public ICollection<EmployeeBankAccount> AdHocEmployeeBankAccount(string searchTerm)
        {
            var spec = new EmployeeBankAccountEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeBankAccounts.Find<EmployeeBankAccount>(spec);
        }

        /// <summary>
        /// Criteria queries are searched like any other entity, by a free-text term over their own
        /// specification.
        /// </summary>
        public ICollection<CriteriaQuery> AdHocCriteriaQueries(string searchTerm)
        {
            var spec = new CriteriaQuerySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.CriteriaQueries.Find<CriteriaQuery>(spec);
        }

        public ICollection<EmployeeDisciplinary> AdHocEmployeeDisciplinary(string searchTerm)
        {
            var spec = new EmployeeDisciplinaryEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeDisciplinary.Find<EmployeeDisciplinary>(spec);
        }

        public ICollection<EmployeeGroup> AdHocEmployeeGroup(string searchTerm)
        {
            var spec = new EmployeeGroupEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeGroups.Find<EmployeeGroup>(spec);
        }

        public ICollection<EmployeeDocumentHosting> AdHocEmployeeDocumentHosting(string searchTerm)
        {
            var spec = new EmployeeDocumentHostingEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeDocumentHosting.Find<EmployeeDocumentHosting>(spec);
        }

        /// <summary>
        /// Uses the same employee specification as the text search, configured by date instead of
        /// by term. How `leaveDate` is compared (exact day, on-or-before, and so on) is set inside
        /// `LeaveDate`. The result can be empty.
        /// </summary>
        public ICollection<Employee> EmployeeLeaveDate(DateTime leaveDate)
        {
            var spec = new EmployeeEntitySpecification();
            spec.LeaveDate(leaveDate);

            return Context.Employees.Find<Employee>(spec);
        }
        
        /// <summary>
        /// Each statutory payment type gets one returned-to-work method and one ended-work method.
        /// The members of a pair differ only in the spec call, and the pairs differ only in the
        /// `StatutoryPaymentType` value. For example, this one passes `SMP` and `date` into
        /// `ReturnedToWorkDate`. Supporting another payment type means adding another pair with its
        /// enum value.
        /// </summary>
        public ICollection<EmployeeStatutory> ReturnedToWorkDateSMP(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.ReturnedToWorkDate(StatutoryPaymentType.SMP, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// Mirror of the method above. The same payment type goes to `EndedWorkDate` instead of
        /// `ReturnedToWorkDate`, so the two sets of records are selected by different criteria in
        /// the specification.
        /// </summary>
        public ICollection<EmployeeStatutory> EndedWorkDateSMP(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.EndedWorkDate(StatutoryPaymentType.SMP, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// Same returned-to-work query with `StatutoryPaymentType.SAP` as the filter value.
        /// </summary>
        public ICollection<EmployeeStatutory> ReturnedToWorkDateSAP(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.ReturnedToWorkDate(StatutoryPaymentType.SAP, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// Ended-work query for `SAP`. It pairs with the method above.
        /// </summary>
        public ICollection<EmployeeStatutory> EndedWorkDateSAP(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.EndedWorkDate(StatutoryPaymentType.SAP, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// Returned-to-work query filtered by the `SPP` enum value.
        /// </summary>
        public ICollection<EmployeeStatutory> ReturnedToWorkDateSPP(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.ReturnedToWorkDate(StatutoryPaymentType.SPP, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// Ended-work query filtered by the `SPP` enum value.
        /// </summary>
        public ICollection<EmployeeStatutory> EndedWorkDateSPP(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.EndedWorkDate(StatutoryPaymentType.SPP, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// The SPPA suffix pairs with StatutoryPaymentType.SPPA.
        /// </summary>
        public ICollection<EmployeeStatutory> ReturnedToWorkDateSPPA(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.ReturnedToWorkDate(StatutoryPaymentType.SPPA, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }

        /// <summary>
        /// Completes the `SPPA` pair. Only the enum value passed to `EndedWorkDate` separates it
        /// from the `SPP` method above.
        /// </summary>
        public ICollection<EmployeeStatutory> EndedWorkDateSPPA(DateTime date)
        {
            var spec = new EmployeeStatutoryEntitySpecification();
            spec.EndedWorkDate(StatutoryPaymentType.SPPA, date);

            return Context.EmployeeStatutory.Find<EmployeeStatutory>(spec);
        }
        
        /// <summary>
        /// Date lookup over appraisals through `AppraisalDate`. It shares its specification type
        /// and set with `AdHocEmployeeAppraisal`.
        /// </summary>
        public ICollection<EmployeeAppraisal> DateOfAppraisal(DateTime date)
        {
            var spec = new EmployeeAppraisalEntitySpecification();
            spec.AppraisalDate(date);

            return Context.EmployeeAppraisals.Find<EmployeeAppraisal>(spec);
        }

        /// <summary>
        /// Selects disciplinary records by the date given to the specification's `EndDate`
        /// criterion. It uses the same set as the free-text disciplinary search.
        /// </summary>
        public ICollection<EmployeeDisciplinary> DisciplinaryEndDate(DateTime date)
        {
            var spec = new EmployeeDisciplinaryEntitySpecification();
            spec.EndDate(date);

            return Context.EmployeeDisciplinary.Find<EmployeeDisciplinary>(spec);
        }

        /// <summary>
        /// The method name says end date, but the criterion applied is the specification's
        /// `DateTo`. It shares the set with `AdHocEmployeeJobHistory`.
        /// </summary>
        public ICollection<EmployeeJobHistory> JobHistoryEndDate(DateTime date)
        {
            var spec = new EmployeeJobHistoryEntitySpecification();
            spec.DateTo(date);

            return Context.EmployeeJobHistory.Find<EmployeeJobHistory>(spec);
        }

        /// <summary>
        /// The only collection query with no criteria. Every record in the update history set is
        /// read, so the result grows with that set.
        /// </summary>
        public ICollection<UpdateHistory> AllUpdateHistories()
        {
            return Context.UpdateHistories.Read<UpdateHistory>();
        }

        /// <summary>
        /// Uses `FindOne` rather than `Find`, so the caller gets a single `Employee` rather than a
        /// collection. The specification is narrowed by `GetEmployee(reference)`, and the number of
        /// matches depends on that criterion. What comes back when nothing matches depends on
        /// `FindOne`.
        /// </summary>
        public Employee GetEmployee(int reference)
        {
            var spec = new EmployeeEntitySpecification();
            spec.GetEmployee(reference);

            return Context.Employees.FindOne<Employee>(spec);
        }

        /// <summary>
        /// Car details are searched separately from `AdHocEmployeePersonalCars` and car mileage,
        /// each with its own set and specification.
        /// </summary>
        public ICollection<EmployeeCarDetails> AdHocEmployeeCarDetails(string searchTerm)
        {
            var spec = new EmployeeCarDetailsEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeCarDetails.Find<EmployeeCarDetails>(spec);
        }

        /// <summary>
        /// Last of the text searches. Mileage records come from `EmployeeCarMileage` through their
        /// own specification, following the same build, configure and find steps as the rest.
        /// </summary>
        public ICollection<EmployeeCarMileage> AdHocEmployeeCarMileage(string searchTerm)
        {
            var spec = new EmployeeCarMileageEntitySpecification();
            spec.MultiFieldSearch(searchTerm);

            return Context.EmployeeCarMileage.Find<EmployeeCarMileage>(spec);
        }
    }
}

/*
 * Declares the query contract a GDPR data proxy must meet, on top of IDataProxy. Its 69 members
 * fall into a few groups. There is one company lookup, 54 AdHoc methods that each take a single
 * search term, 12 methods that each take a DateTime, one unfiltered history call and one employee
 * lookup by integer reference. Every collection query returns an ICollection of one projection
 * type from GDPR.DomainServices.Projections. How a term or date is matched against the data is
 * left entirely to the implementing proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Interfaces.DataProxies
{
    /// <summary>
    /// Implementations must also provide every member inherited from IDataProxy alongside the
    /// queries below.
    /// </summary>
    public interface IGDPRServicesDataProxy : IDataProxy
    {
        /// <summary>
        /// Takes no argument, so which company comes back depends on the implementing proxy's own
        /// state rather than on the caller.
        /// </summary>
        Company GetCompany();
        /// <summary>
        /// Each AdHoc method here, through the one at the end of this block, takes one free-text
        /// term and returns the matching projections of a single type. Whether an empty or null
        /// term matches everything, nothing or throws is up to the implementation.
        /// </summary>
        ICollection<Projections.Employee> AdHocEmployees(string searchTerm);
        ICollection<EmployeeHistory> AdHocEmployeeHistory(string searchTerm);
        ICollection<PaymentsBankAccount> AdHocBankAccounts(string searchTerm);
        ICollection<AutoEnrolmentSettings> AdHocAutoEnrolmentSettings(string searchTerm);
        ICollection<PaymentsBatchReference> AdHocBatchReferences(string searchTerm);
        ICollection<PaymentsCreditor> AdHocCreditor(string searchTerm);
        ICollection<PaymentsTags> AdHocTags(string searchTerm);
        ICollection<PaymentsTransaction> AdHocTransaction(string searchTerm);
        ICollection<AbsenceHistory> AdHocAbsenceHistory(string searchTerm);
        ICollection<AttachmentHistory> AdHocAttachmentHistory(string searchTerm);
        ICollection<SubmissionSettings> AdHocSubmissionSettings(string searchTerm);
        ICollection<UserName> AdHocUserNames(string searchTerm);
        ICollection<VarianceReport> AdHocVarianceReports(string searchTerm);
        ICollection<PostStagingDateDetails> AdHocPostStagingDateDetails(string searchTerm);
        ICollection<PVEExceptions> AdHocPVEExceptions(string searchTerm);
        ICollection<PensionHistory> AdHocPensionHistory(string searchTerm);
        ICollection<PayrollTasks> AdHocPayrollTasks(string searchTerm);
        ICollection<AttachmentType> AdHocAttachmentTypes(string searchTerm);
        ICollection<PaymentHistory> AdHocPaymentHistories(string searchTerm);
        ICollection<PaymentType> AdHocPaymentTypes(string searchTerm);
        ICollection<P38AEmployees> AdHocP38AEmployees(string searchTerm);
        ICollection<P32Payments> AdHocP32Payments(string searchTerm);
        ICollection<PensionScheme> AdHocPensionSchemes(string searchTerm);
        ICollection<CompanyBankAccount> AdHocCompanyBankAccount(string searchTerm);
        ICollection<NationalHoliday> AdHocNationalHolidays(string searchTerm);
        ICollection<NominalLink> AdHocNominalLink(string searchTerm);
        ICollection<LoanType> AdHocLoanType(string searchTerm);
        ICollection<LoanHistory> AdHocLoanHistory(string searchTerm);
        ICollection<MailItems> AdHocMailItems(string searchTerm);
        ICollection<ContactAddress> AdHocContactAddresses(string searchTerm);
        ICollection<HMRCBankAccount> AdHocHMRCBankAccounts(string searchTerm);
        ICollection<HolidayScheme> AdHocHolidaySchemes(string searchTerm);
        ICollection<Forecast> AdHocForecast(string searchTerm);
        ICollection<EmployerAENotice> AdHocEmployerAENotice(string searchTerm);
        ICollection<EmployeeStatutory> AdHocEmployeeStatutory(string searchTerm);
        ICollection<EmployeePersonalCars> AdHocEmployeePersonalCars(string searchTerm);
        ICollection<PensionType> AdHocPensionTypes(string searchTerm);
        ICollection<EmployeeJobHistory> AdHocEmployeeJobHistory(string searchTerm);
        ICollection<EmployeeGARRADEXPensionInfo> AdHocEmployeeGARRADEXPensionInfo(string searchTerm);
        ICollection<CustomReport> AdHocCustomReport(string searchTerm);
        ICollection<DeductionHistory> AdHocDeductionHistory(string searchTerm);
        ICollection<DeductionType> AdHocDeductionType(string searchTerm);
        ICollection<Department> AdHocDepartment(string searchTerm);
        ICollection<EmployeeAppraisal> AdHocEmployeeAppraisal(string searchTerm);
        ICollection<EmployeeAttachment> AdHocEmployeeAttachment(string searchTerm);
        ICollection<EmployeePensions> AdHocEmployeePension(string searchTerm);
        ICollection<EmployeeBankAccount> AdHocEmployeeBankAccount(string searchTerm);
        ICollection<EmployeeDisciplinary> AdHocEmployeeDisciplinary(string searchTerm);
        ICollection<CostCentre> AdHocCostCentre(string searchTerm);
        ICollection<EmployeeGroup> AdHocEmployeeGroup(string searchTerm);
        ICollection<EmployeeDocumentHosting> AdHocEmployeeDocumentHosting(string searchTerm);
        ICollection<CriteriaQuery> AdHocCriteriaQueries(string searchTerm);
        /// <summary>
        /// The date-driven lookups start here. Each takes one DateTime and returns the projection
        /// type that carries the date named in the method, such as leave, return-to-work, end,
        /// appraisal or disciplinary dates.
        /// </summary>
        ICollection<Projections.Employee> EmployeeLeaveDate(DateTime date);
        /// <summary>
        /// The statutory queries come in ReturnedToWorkDate and EndedWorkDate pairs for SMP, SAP,
        /// SPP and SPPA. All of them return EmployeeStatutory, so the caller chooses the kind by
        /// calling a different method, not by passing an argument.
        /// </summary>
        ICollection<EmployeeStatutory> ReturnedToWorkDateSMP(DateTime date);
        ICollection<EmployeeStatutory> EndedWorkDateSMP(DateTime date);
        ICollection<EmployeeStatutory> ReturnedToWorkDateSAP(DateTime date);
        ICollection<EmployeeStatutory> EndedWorkDateSAP(DateTime date);
        ICollection<EmployeeStatutory> ReturnedToWorkDateSPP(DateTime date);
        ICollection<EmployeeStatutory> EndedWorkDateSPP(DateTime date);
        ICollection<EmployeeStatutory> ReturnedToWorkDateSPPA(DateTime date);
        ICollection<EmployeeStatutory> EndedWorkDateSPPA(DateTime date);
        /// <summary>
        /// Appraisal, disciplinary and job-history lookups follow the same single-date pattern but
        /// each returns its own projection type.
        /// </summary>
        ICollection<EmployeeAppraisal> DateOfAppraisal(DateTime date);
        ICollection<EmployeeDisciplinary> DisciplinaryEndDate(DateTime date);
        ICollection<EmployeeJobHistory> JobHistoryEndDate(DateTime date);
        /// <summary>
        /// This is the only collection query with no filter at all. It returns the whole
        /// UpdateHistory set, so any narrowing happens on the caller's side.
        /// </summary>
        ICollection<UpdateHistory> AllUpdateHistories();
        /// <summary>
        /// These two AdHoc searches sit after the date methods but follow the same
        /// single-search-term pattern as the block above.
        /// </summary>
        ICollection<EmployeeCarDetails> AdHocEmployeeCarDetails(string searchTerm);
        ICollection<EmployeeCarMileage> AdHocEmployeeCarMileage(string searchTerm);
        /// <summary>
        /// Returns one Employee projection found by integer reference instead of by search term.
        /// What comes back when no employee has that reference is decided by the implementation.
        /// </summary>
        Projections.Employee GetEmployee(int reference);
    }
}

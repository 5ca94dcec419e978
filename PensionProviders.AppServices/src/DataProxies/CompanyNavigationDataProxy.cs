/*
 * Reads payroll, pension and auto-enrolment data for upload from a shared context. Each method
 * either reads a whole context collection or builds a specification and passes it to that
 * collection's Find. Only GetEmployeesToUpload derives its filter from stored data: it takes the
 * company's current process date. The other filters come from the caller's arguments. The class
 * keeps no state of its own beyond the context passed to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PensionProviders.DomainServices.Interfaces.DataProxies.Navigation;
using PensionProviders.DomainServices.Projections;
using PensionProviders.DomainServices.Specifications;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Calculation;
namespace PensionProviders.AppServices.DataProxies
{
    public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
    {
        public CompanyNavigationDataProxy(ICommonContext context) : base(context)
        {
        }


        public ICollection<Employee> GetEmployeesToUpload()
        {
            // Expects at least one company row: with none, FirstOrDefault gives null and reading
            // CurrentProcessDate throws a NullReferenceException.
            var p11DUploadLimit =  Context.Company.Read<Company>().FirstOrDefault().CurrentProcessDate;
            // With no process date, DateTime.MinValue is used as the cutoff;
            // the three-month offset is applied only when a process date is set.
            var usefulEmployeeProcessDate = p11DUploadLimit.HasValue ? AEDateCalculator.GetStartOfTaxYear(p11DUploadLimit.Value) : DateTime.MinValue;
            // The three months are subtracted only when a date exists because
            // DateTime.MinValue.AddMonths(-3) would throw ArgumentOutOfRangeException. For
            // example, if AEDateCalculator returns 6 April 2016, employees who are active or who
            // left after 6 January 2016 are kept, and annually paid employees are dropped.
            var spec = new EmployeeSpecification()
                        .WithActiveStatusOrLeftAfterDate(p11DUploadLimit.HasValue ? usefulEmployeeProcessDate.AddMonths(-3) : DateTime.MinValue)
                        .ExcludeAnnuallyPaidEmployees();

            return Context.Employees.Find<Employee>(spec);
        }

        public ICollection<AutoEnrolment> GetAutoenrolmentsToUpload()
        {
            return Context.EmployeeAutoEnrolments.Read<AutoEnrolment>();
        }

        public ICollection<EmployeePension> GetEmployeePensionsToUpload()
        {
            return Context.EmployeePension.Read<EmployeePension>();
        }

        /// <summary>
        /// Combines two filters: the scheme id list and a date after which the pension must still
        /// be in use.
        /// </summary>
        public ICollection<EmployeePension> GetEmployeePensionsToUpload(List<int> schemeIDs, DateTime since)
        {
            var spec = new EmployeePensionsToUpload()
                        .WithSchemeReferences(schemeIDs)
                        .InUseAfterDate(since);
            return Context.EmployeePension.Find<EmployeePension>(spec);
        }

        public ICollection<PensionHistory> GetPensionHistoriesToUpload()
        {
            return Context.PensionHistories.Read<PensionHistory>();
        }

        public ICollection<PensionHistory> GetPensionHistoriesToUpload(List<int> payrollIDs)
        {
            // The payrollIDs list is handed to the spec's WithSchemeReferences filter.
            var spec = new PensionHistoriesToUpload().WithSchemeReferences(payrollIDs);
            return Context.PensionHistories.Find<PensionHistory>(spec);
        }

        public ICollection<PensionScheme> GetSchemesToUpload()
        {
            return Context.PensionSchemes.Find<PensionScheme>(new SchemesToUpload().ForDataServiceSchemes());
        }

        public ICollection<UpdateHistory> GetUpdateHistoriesToUpload(DateTime since)
        {
            // Truncating to the date makes the filter start at midnight, so a since value of 3
            // Sept 14:30 is treated as 3 Sept 00:00.
            var spec = new UpdateHistoriesToUpload().Since(since.Date);
            return Context.UpdateHistories.Find<UpdateHistory>(spec);
        }

        public ICollection<UpdateHistory> GetUpdateHistory(int employeeReference, DateTime processDate)
        {
            // Unlike the Since call above, On receives processDate with its time of day intact.
            var spec = new UpdateHistoriesToUpload().On(processDate).For(employeeReference);
            return Context.UpdateHistories.Find<UpdateHistory>(spec);
            
        }

        /// <summary>
        /// Returns every scheme, whereas GetSchemesToUpload keeps only those matching
        /// ForDataServiceSchemes.
        /// </summary>
        public ICollection<PensionScheme> GetSchemesToUpdate()
        {
            return Context.PensionSchemes.Read<PensionScheme>();
        }

        public ICollection<AEStatus> GetAeStatus()
        {
            return Context.EmployeePayValues.Read<AEStatus>();
        }

        public ICollection<PDXScheme> GetPDXPensionSchemes()
        {

            return Context.PDXPensionSchemes.Read<PDXScheme>();
            
        }

        public ICollection<PensionScheme> GetPensionScheme(string providerRef)
        {
            return Context.PensionSchemes.Find<PensionScheme>(new SchemesToUpload().WithProviderRef(providerRef));
        }

        public ICollection<DataServicesEmployee> GetEmployeesForPDXSummaries(List<string> payrollIDs)
        {
            // A null list means no payroll filter at all. An empty list is still passed to
            // WithPayrollIDs, so its result depends on that spec.
            return payrollIDs == null
                ? Context.Employees.Find<DataServicesEmployee>(new EmployeeSpecification())
                : Context.Employees.Find<DataServicesEmployee>(
                    new EmployeeSpecification().WithPayrollIDs(payrollIDs));
        }

        public ICollection<EmployeeAutoEnrolment> GetEmployeeAutoEnrolments()
        {
            // Passing null takes the unfiltered branch below, so every auto-enrolment record is
            // returned.
            return GetEmployeeAutoEnrolments(null);
        }

        public ICollection<EmployeeAutoEnrolment> GetEmployeeAutoEnrolments(ICollection<int> employeeRefs)
        {
            // Both null and empty lists fall through to a full read, so an empty list returns all
            // records rather than none.
            if (employeeRefs != null && employeeRefs.Any())
            {
                var spec = new DomainServices.Specifications.EntitySpecs.EmployeeAutoEnrolmentSpecification().WithEmployeeRefs(employeeRefs);
                return Context.EmployeeAutoEnrolments.Find<EmployeeAutoEnrolment>(spec);
            }

            return Context.EmployeeAutoEnrolments.Read<EmployeeAutoEnrolment>();
        }

        public ICollection<EmployeeAutoEnrolment> GetEmployeeAutoEnrolments(int employeeRef)
        {
                var spec = new DomainServices.Specifications.EntitySpecs.EmployeeAutoEnrolmentSpecification().WithEmployeeRef(employeeRef);
                return Context.EmployeeAutoEnrolments.Find<EmployeeAutoEnrolment>(spec);
          
        }

        public ICollection<AutoEnrolmentBand> GetAutoEnrolmentBands()
        {
            return Context.AutoEnrolmentBands.Read<AutoEnrolmentBand>();
        }
    }
}

/*
 * Loads a company's employees in several shapes (assessment rows, Hill Valley employees and basic
 * IEmployee records), mostly with optional filter lists that default to null. The Attach methods
 * put postponement and pension results onto an assessment row, while AttachOptInOutStatus returns
 * its three flags through out parameters. BuildAndAttachCache and DetachCache both work on the
 * same ICollection of IEmployee.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
	public interface IEmployeeService : IDomainService, IDisposable
	{
		event EventHandler<EmployeeReadEventArgs> EmployeeRead;

		ICollection<EmployeeAssessment> GetAllEmployeesWithPensionSchemes(Company company, List<int> employeeReferences = null);

		/// <summary>
		/// This overload filters by payroll id strings and adds a maxLength, while the one above
		/// filters by integer references.
		/// </summary>
		ICollection<EmployeeAssessment> GetAllEmployeesWithPensionSchemes(Company company, int maxLength, List<string> payrollId = null);

		ICollection<EmployeeAssessment> GetCurrentEmployeesWithPensionSchemesWithPayFrequencies(Company company, ICollection<EmployeePaymentPeriod> frequencies);

		ICollection<HillValleyEmployee> GetAllEmployeesForHillValley(Company company, List<int> employeeReferences = null);

		ICollection<IEmployee> GetAllEmployeesWithBasicInformation(Company company, List<int> employeeReferences = null);

		/// <summary>
		/// Takes the concrete AETaxPeriodCalculator rather than IAETaxPeriodCalculator.
		/// </summary>
		void AttachPostponementValues(IEmployeeAssessment employeeAssessment, IEmployee employee, Company company, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, Calculation.AETaxPeriodCalculator taxPeriod);

		IList<UpdateHistory> GetAllUpdatesPaidWithoutAssessment(Company company, List<int> employeeReferences = null);

		void AttachPension(IEmployee employee, EmployeeAssessment employeeAssessment, DateTime endOfPayRefPeriod, DateTime? currentProcessDate, ICollection<PensionScheme> companyPensionSchemes);

		void AttachOptInOutStatus(IEmployee employee, DateTime? currentProcessDate, DateTime startOfCurrentTaxYear, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, DateTime? lastProcessedDate,
			DateTime? tprStagingDate, out bool canOptIn, out bool canOptOut, out bool canLeave);

		/// <summary>
		/// Both refunds are out parameters and must be assigned by every implementation.
		/// </summary>
		void GetEligibleRefundAmounts(IEmployee employee, EmployeePensionIdentifier employeePensionUid, out double employeeRefund, out double employerRefund);

		int GetEmployeeCountOnPensionScheme(Company company, PensionSchemeIdentifier pensionReference);

		string ValidateProvidersReference(AEProvider provider, string reference);

		void BuildAndAttachCache(Company company, ICollection<IEmployee> employees, bool cacheUsedInReadOnlyOperation);

		void DetachCache(ICollection<IEmployee> employees);
	}
}

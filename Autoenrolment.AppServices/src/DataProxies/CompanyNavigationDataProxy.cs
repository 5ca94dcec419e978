/*
 * Read-only query layer over the context inherited from BaseDataProxy. Each method builds an
 * entity specification by chaining With/Without filters and hands it to one of the context's
 * repositories through Find, FindOne, FindByKey, Exists, Any, Read or Count. The generic argument
 * picks the projection type that comes back. The class declares no fields of its own, so calls
 * share nothing but that context and can run in any order. Null input is handled per method: some
 * overloads return null without querying, while others treat null as "no filter". Related tables
 * are filtered by each EmployeeIdentifier's integer Reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.AppServices.DataProxies
{
	/// <summary>
	/// Every lookup goes through the Context property supplied by BaseDataProxy. No method here
	/// writes to it.
	/// </summary>
	public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
	{
		/// <summary>
		/// Only forwards the context to the base class. Nothing else is set up.
		/// </summary>
		public CompanyNavigationDataProxy(ICommonContext context) : base(context)
		{

		}

		#region Employees
		public ICollection<Employee> GetEmployees()
		{
			// The specification has no filter added, so the repository decides what an unfiltered
			// Employee query returns.
			return Context.Employees.Find<Employee>(new EmployeeEntitySpecification());
		}

		/// <summary>
		/// A null array returns null without querying, not an empty collection. Callers must check
		/// for null. GetAllEmployeeNonUKWorkerDetails treats null as "no filter" instead.
		/// </summary>
		public ICollection<Employee> GetEmployees(int[] employeeReferences)
		{
			if (employeeReferences != null)
			{
				return Context.Employees.Find<Employee>(new EmployeeEntitySpecification()
						.WithEmployeeReferences(employeeReferences));
			}

			return null;
		}

		/// <summary>
		/// Both the payroll ids and maxLength go unchanged to WithPayrollIds. A null array returns
		/// null, as in the reference-based overload.
		/// </summary>
		public ICollection<Employee> GetEmployees(string[] payrollId, int maxLength)
		{
			if (payrollId != null)
			{
				return Context.Employees.Find<Employee>(new EmployeeEntitySpecification().WithPayrollIds(payrollId, maxLength));
			}
			return null;
		}

		public ICollection<Employee> GetEmployeesExcludingHistoricalLeavers(DateTime startOfTaxYear)
		{
			// Passing null frequencies means no pay-period filter is added, only the
			// historical-leaver cut against startOfTaxYear.
			return GetEmployeesExcludingHistoricalLeaversWithPayFrequencies(startOfTaxYear, null);
		}

		public ICollection<Employee> GetEmployeesExcludingHistoricalLeaversWithPayFrequencies(DateTime startOfTaxYear, ICollection<EmployeePaymentPeriod> frequencies)
		{
			// The leaver filter is always applied. Pay-period filters are appended to this same
			// specification afterwards.
			var e = new EmployeeEntitySpecification().WithoutHistoricalLeavers(startOfTaxYear);

			if (frequencies != null)
			{
				// Aggregate adds one WithEmployeePaymentPeriod call per frequency, in collection
				// order. For frequencies A and B the result is
				// spec.WithEmployeePaymentPeriod(A).WithEmployeePaymentPeriod(B). An empty
				// collection leaves the specification unchanged.
				e = frequencies.Aggregate(e, (current, freq) => current.WithEmployeePaymentPeriod(freq));
			}

			return Context.Employees.Find<Employee>(e);
		}

		public Employee GetEmployee(EmployeeIdentifier employeeUid)
		{
			// A null identifier returns null without querying. Otherwise the identifier is used
			// directly as the repository key.
			if (employeeUid != null)
			{
				return Context.Employees.FindByKey<Employee>(employeeUid);
			}
			return null;
		}

		public Employee GetEmployee(int employeeReference)
		{
			// FindOne with a reference filter, so at most one Employee projection comes back.
			return Context.Employees
					.FindOne<Employee>(new EmployeeEntitySpecification().WithEmployeeReference(employeeReference));
		}

		public Employee GetEmployee(string payrollId)
		{
			// Matches with WithEmployeePayrollIdLike rather than an exact-match filter, and
			// returns a single result through FindOne.
			return Context.Employees.FindOne<Employee>(new EmployeeEntitySpecification().WithEmployeePayrollIdLike(payrollId));
		}

		public bool DoesEmployeeExist(EmployeeIdentifier employeeUid)
		{
			// Existence check by key only. No projection is built.
			return Context.Employees.Exists(employeeUid);
		}

		public ICollection<EmployeeNonUKWorker> GetAllEmployeeNonUKWorkerDetails(int[] employeeReferences = null)
		{
			// Here a null array means no reference filter. GetEmployees(int[]) returns null for
			// the same input.
			if (employeeReferences != null)
			{
				return Context.Employees.Find<EmployeeNonUKWorker>(new EmployeeEntitySpecification().WithEmployeeReferences(employeeReferences));
			}

			return Context.Employees.Find<EmployeeNonUKWorker>(new EmployeeEntitySpecification());
		}

		public ICollection<EmployeeNonUKWorker> GetEmployeeNonUKWorkerDetailsSinceStagingDate(DateTime date)
		{
			// The date is passed to WithLeaveDateSinceStagingDate as the cut-off for the
			// leave-date filter.
			return Context.Employees.Find<EmployeeNonUKWorker>(new EmployeeEntitySpecification().WithLeaveDateSinceStagingDate(date));
		}

		/// <summary>
		/// This method gets a list of employees that have been specified by the user
		/// and filters out any employees that are non-uk residents.
		/// </summary>
		/// <param name="employeeReferences"></param>
		/// <returns></returns>
		public ICollection<Employee> GetEligibleEmployeesForHillValley(int[] employeeReferences)
		{
			// With references, both the reference filter and the non-UK exclusion apply. With
			// null, only the non-UK exclusion applies. An empty array still takes the first
			// branch.
			if (employeeReferences != null)
			{
				return Context.Employees.Find<Employee>(new EmployeeEntitySpecification()
						.WithEmployeeReferences(employeeReferences)
						.WithoutNonUKWorkers());
			}

			return Context.Employees.Find<Employee>(new EmployeeEntitySpecification()
					.WithoutNonUKWorkers());
		}

		public ICollection<EmployeeLastUpdated> GetActiveUKEmployeeLastUpdated()
		{
			// Excludes both non-UK workers and leavers. GetLatestUKEmployeeUpdateEndingAfter
			// applies only the non-UK exclusion.
			return Context.Employees.Find<EmployeeLastUpdated>(new EmployeeEntitySpecification()
					.WithoutNonUKWorkers()
					.WithoutLeavers());
		}

		public DateTime? GetLatestUKEmployeeUpdateEndingAfter(DateTime date)
		{
			// Collects the integer references of non-UK-excluded employees. Leavers are not
			// removed. The references then restrict the update-history query below.
			var empRefsArray = Context.Employees
					.Find<EmployeeLastUpdated>(new EmployeeEntitySpecification()
							.WithoutNonUKWorkers())
					.Select(r => r.TypedUID.Reference).ToArray();

			// Among the histories ending on or after date, sorting by PeriodEnd descending and
			// taking the first gives the latest one.
			var u = empRefsArray == null
					? Context.UpdateHistories.Find<UpdateHistory>(new UpdateHistoryEntitySpecification()
							.WithPeriodEndDateOnOrAfter(date))
							.OrderByDescending(o => o.PeriodEnd)
							.FirstOrDefault()
					: Context.UpdateHistories.Find<UpdateHistory>(new UpdateHistoryEntitySpecification()
							.WithEmployeeReferences(empRefsArray)
							.WithPeriodEndDateOnOrAfter(date))
							.OrderByDescending(o => o.PeriodEnd)
							.FirstOrDefault();

			// Returns null when no history record matched.
			return u?.PeriodEnd;
		}
		#endregion

		#region Cost Centres
		public ICollection<CostCentre> GetCostCentres()
		{
			// Reads the full cost-centre set with no specification.
			return Context.CostCentres.Read<CostCentre>();
		}

		public ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids)
		{
			if (costCentreUids != null)
			{
				// Filters by entity identifiers through IDSpecification. A null list returns null
				// rather than every cost centre.
				return Context.CostCentres.Find<CostCentre>(new IDSpecification<CostCentreEntity>(costCentreUids));
			}
			return null;
		}
		#endregion

		#region Departments
		public ICollection<Department> GetDepartments()
		{
			// Reads the full department set with no specification.
			return Context.Departments.Read<Department>();
		}

		public ICollection<Department> GetDepartments(List<IIdentifier> departmentUids)
		{
			if (departmentUids != null)
			{
				// Same pattern as cost centres: identifier filter, and null input returns null.
				return Context.Departments.Find<Department>(new IDSpecification<DepartmentEntity>(departmentUids));
			}

			return null;
		}
		#endregion

		#region Pension Schemes

		#region Hill Valley
		public ICollection<HillValleyPensionScheme> GetHillValleyPensionSchemes()
		{
			// Uses the same PensionSchemes repository as GetPensionSchemes, but projects to
			// HillValleyPensionScheme.
			return Context.PensionSchemes.Read<HillValleyPensionScheme>();
		}
		#endregion

		public ICollection<PensionScheme> GetPensionSchemes()
		{
			return Context.PensionSchemes.Read<PensionScheme>();
		}

		public ICollection<PensionScheme> GetQualifyingPensionSchemes()
		{
			// Chains two conditions: the qualifying-scheme filter and the exclusion of
			// PensionTypes.NonQualifying.
			return Context.PensionSchemes.Find<PensionScheme>(new PensionSchemeEntitySpecification()
					.WithQualifyingScheme()
					.WithoutSchemeType(PensionTypes.NonQualifying));
		}

		public ICollection<PensionScheme> GetPensionSchemesWithProvider(AEProvider aeProvider)
		{
			// This overload filters on the AEProvider value. The string overload below uses
			// WithProvider instead.
			return Context.PensionSchemes.Find<PensionScheme>(new PensionSchemeEntitySpecification()
					.WithAEProvider(aeProvider));
		}

		public ICollection<PensionScheme> GetPensionSchemesWithProvider(string provider)
		{
			return Context.PensionSchemes.Find<PensionScheme>(new PensionSchemeEntitySpecification()
					.WithProvider(provider));
		}

		public PensionScheme GetPensionScheme(PensionSchemeIdentifier pensionUid)
		{
			// Key lookup by identifier. Unlike GetEmployee(EmployeeIdentifier), a null identifier
			// is not checked for here.
			return Context.PensionSchemes.FindByKey<PensionScheme>(pensionUid);
		}

		public PensionScheme GetPensionScheme(int pensionId)
		{
			// Looks the scheme up by its integer scheme reference rather than by key.
			return Context.PensionSchemes.FindOne<PensionScheme>(new PensionSchemeEntitySpecification()
					.WithSchemeReference(pensionId));
		}

		public bool DoesPensionSchemeExist(PensionSchemeIdentifier pensionUid)
		{
			// Existence check by scheme key.
			return Context.PensionSchemes.Exists(pensionUid);
		}
		#endregion

		#region PDX Scheme
		public ICollection<PDXScheme> GetPDXPensionSchemes()
		{
			// PDX schemes come from their own PDXPensionSchemes repository, read without a filter.
			return Context.PDXPensionSchemes.Read<PDXScheme>();
		}
		#endregion

		#region Auto Enrolment Band
		public ICollection<AutoEnrolmentBand> GetAutoEnrolmentBands()
		{
			return Context.AutoEnrolmentBands.Read<AutoEnrolmentBand>();
		}

		public AutoEnrolmentBand GetAutoEnrolmentBand(DateTime processDate)
		{
			// Builds a filter for the band whose range contains processDate. FindOne below returns
			// that single band.
			var x = new AutoEnrolmentBandEntitySpecification().WithProcessDateWithinBand(processDate);

			return Context.AutoEnrolmentBands.FindOne<AutoEnrolmentBand>(x);
		}
		#endregion

		#region Payment Type
		public ICollection<PaymentType> GetPaymentTypes()
		{
			return Context.PaymentTypes.Read<PaymentType>();
		}

		public PaymentType GetPaymentType(int paymentReference)
		{
			// Single payment type by its integer reference.
			return Context.PaymentTypes.FindOne<PaymentType>(new PaymentTypeEntitySpecification()
					.WithPaymentReference(paymentReference));
		}
		#endregion

		#region Deduction Type
		public ICollection<DeductionType> GetDeductionTypes()
		{
			return Context.DeductionTypes.Read<DeductionType>();
		}

		public DeductionType GetDeductionType(int deductionReference)
		{
			// Single deduction type by its integer reference.
			return Context.DeductionTypes.FindOne<DeductionType>(new DeductionTypeEntitySpecification()
					.WithDeductionReference(deductionReference));
		}
		#endregion

		#region Notices
		public ICollection<EmployeeCorrespondence> GetEmployeeNotices()
		{
			// Reads every notice record as EmployeeCorrespondence, unfiltered.
			return Context.EmployeeNoticeGiven.Read<EmployeeCorrespondence>();
		}

		public ICollection<EmployeeAEInformationGiven> GetEmployeeWorkerNoticesPending()
		{
			// "Pending" is expressed as a null DateGiven in the filter.
			return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>(
					new EmployeeAEInfoGivenEntitySpecification()
							.WithDateGiven(null));
		}

		public ICollection<EmployeeAEInformationGiven> GetEmployeeWorkerNoticesPending(AEInformationGiven infoType)
		{
			// Same pending filter, narrowed to one AEInformationGiven type.
			return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>(
					new EmployeeAEInfoGivenEntitySpecification()
							.WithDateGiven(null)
							.WithInformationType(infoType));
		}

		public ICollection<EmployeeAEInformationGiven> GetEmployeeWorkerNotices(EmployeeIdentifier[] employeeUids)
		{
			// employeeUids must not be null, because Select throws on a null source. The
			// identifiers are reduced to their Reference integers for the filter.
			var empRefsArray = employeeUids.Select(e => e.Reference).ToArray();

			return Context.EmployeeNoticeGiven.Find<EmployeeAEInformationGiven>(
					new EmployeeAEInfoGivenEntitySpecification()
							.WithEmployeeReferences(empRefsArray));
		}
		#endregion

		#region Auto Enrolment Settings
		public AutoEnrolmentSettings GetAutoEnrolmentSetting()
		{
			// First throws InvalidOperationException when no settings row exists, so this needs at
			// least one.
			return GetAutoEnrolmentSettings().First();
		}

		public ICollection<AutoEnrolmentSettings> GetAutoEnrolmentSettings()
		{
			// Returns every settings row. GetAutoEnrolmentSetting takes the first of these.
			return Context.AutoEnrolmentSettings.Read<AutoEnrolmentSettings>();
		}

		public ICollection<AutoEnrolmentSettingsOverride> GetAutoEnrolmentSettingsOverride()
		{
			// Override rows come from a separate repository, read without a filter.
			return Context.AutoEnrolmentSettingOverride.Read<AutoEnrolmentSettingsOverride>();
		}
		#endregion

		#region Employee Update histories
		public ICollection<UpdateHistory> GetEmployeeUpdateHistories(DateTime start, DateTime end)
		{
			// Only the start/end range filter is applied, so histories for any employee are
			// returned.
			return Context.UpdateHistories.Find<UpdateHistory>(new UpdateHistoryEntitySpecification()
					.WithDateRange(start, end));
		}

		public ICollection<UpdateHistory> GetEmployeeUpdateHistories(DateTime start, DateTime end, EmployeeIdentifier[] employeeUids)
		{
			// Same range filter, narrowed to the references taken from employeeUids. A null array
			// throws in Select.
			var empRefsArray = employeeUids.Select(e => e.Reference).ToArray();

			return Context.UpdateHistories.Find<UpdateHistory>(new UpdateHistoryEntitySpecification()
					.WithDateRange(start, end)
					.WithEmployeeReferences(empRefsArray));
		}

		public ICollection<UpdateHistory> GetEmployeeUpdateHistoriesWhoHaveJoined(int[] empRefs)
		{
			// Always filters on AutoEnrolmentStatus.Staged. A null empRefs skips only the
			// reference filter.
			var e = new UpdateHistoryEntitySpecification()
					.WithAutoEnrolmentStatus(AutoEnrolmentStatus.Staged);

			if (empRefs != null)
			{
				e = e.WithEmployeeReferences(empRefs);
			}

			return Context.UpdateHistories.Find<UpdateHistory>(e);
		}
		#endregion

		#region AutoEnrolmentEmployee Pay Values
		public ICollection<EmployeeAEPay> GetEmployeesPayValues(EmployeeIdentifier[] employeeUids)
		{
			// This filter takes the identifiers themselves rather than their integer references.
			return Context.EmployeePayValues.Find<EmployeeAEPay>(new EmployeePayValuesEntitySpecification()
					.WithEmployeeReferences(employeeUids));
		}

		public ICollection<EmployeeAEPay> GetEmployeesPayValuesWhoHaveJoined()
		{
			// Returns pay values for every employee with Staged status.
			return Context.EmployeePayValues.Find<EmployeeAEPay>(new EmployeePayValuesEntitySpecification()
					.WithAutoEnrolmentStatus(AutoEnrolmentStatus.Staged));
		}
		#endregion
		
		public bool DoAnyEmployeesHaveThisPayFrequency(EmployeePaymentPeriod eFreq, int[] employeeReferences = null)
		{
			if (employeeReferences != null)
			{
				// With references, the pay-period check is limited to those employees. With null,
				// every employee is checked.
				return Context.Employees.Any(new EmployeeEntitySpecification()
						.WithEmployeeReferences(employeeReferences)
						.WithEmployeePaymentPeriod(eFreq));
			}

			return Context.Employees.Any(new EmployeeEntitySpecification().WithEmployeePaymentPeriod(eFreq));
		}

		#region Postponements
		public ICollection<EmployeePostponement> GetEmployeesPostponedByType(AEPostponementType postponementType)
		{
			// Filters postponements on the given postponement type only.
			return Context.EmployeePostponement.Find<EmployeePostponement>(new EmployeeAEPostponementEntitySpecification()
					.WithPostponementType(postponementType));
		}

		public ICollection<EmployeePostponement> GetEmployeePostponements(EmployeeIdentifier[] employeeUids)
		{
			// employeeUids must not be null. The references are copied into a List<int> for
			// WithEmployeeReference.
			IEnumerable<int> employeeReferences = employeeUids.Select(e => e.Reference);

			return Context.EmployeePostponement.Find<EmployeePostponement>(new EmployeeAEPostponementEntitySpecification()
					.WithEmployeeReference(new List<int>(employeeReferences)));
		}
		#endregion

		#region PostStagingDateDetails
		public PostStagingDateDetails GetPostStagingDateDetails()
		{
			// FirstOrDefault returns null when no details row exists. GetAutoEnrolmentSetting
			// throws in that case.
			return Context.PostStagingDateDetails.Read<PostStagingDateDetails>().FirstOrDefault();
		}
		#endregion

		#region Employee AutoEnrolments
		public ICollection<EmployeeAE> GetEmployeeAutoEnrolments(EmployeeIdentifier[] employeeUids)
		{
			// Same conversion as the postponement lookup: identifiers become a List<int> of
			// references. A null array throws.
			IEnumerable<int> employeeReferences = employeeUids.Select(e => e.Reference);
			return Context.EmployeeAutoEnrolments.Find<EmployeeAE>(new EmployeeAutoEnrolmentEntitySpecification()
					.WithEmployeeReference(new List<int>(employeeReferences)));
		}
		#endregion

		#region Employee Pension
		public ICollection<EmployeePension> GetEmployeePensions(EmployeeIdentifier[] employeeUids)
		{
			// Employee pensions filtered by the employees' integer references.
			IEnumerable<int> employeeReferences = employeeUids.Select(e => e.Reference);

			return Context.EmployeePensions.Find<EmployeePension>(
					new EmployeePensionEntitySpecification()
							.WithEmployeeReferences(new List<int>(employeeReferences)));
		}
		#endregion

		#region Employer Notices
		public ICollection<EmployerAENotice> GetWorkerNotices(EmployeeIdentifier[] employeeUids)
		{
			IEnumerable<int> employeeReferences = employeeUids.Select(e => e.Reference);

			// Notices are filtered by a List<int> of employee references built from the
			// identifiers.
			var spec = new EmployerAENoticeEntitySpecification()
							.WithEmployeeReferences(new List<int>(employeeReferences));

			return Context.EmployerNotices.Find<EmployerAENotice>(spec);
		}
		#endregion

		#region Pension History
		public ICollection<PensionHistory> GetPensionHistories(EmployeeIdentifier[] employeeUids)
		{
			IEnumerable<int> employeeReferences = employeeUids.Select(e => e.Reference);

			// Pension histories use the same reference-list filter. A null array throws in Select.
			var spec = new PensionHistoryEntitySpecification()
					.WithEmployeeReferences(new List<int>(employeeReferences));

			return Context.PensionHistories.Find<PensionHistory>(spec);
		}
		#endregion

		#region Employee Pension
		public ICollection<EmployeePension> GetEmployeePensions(PensionSchemeIdentifier pensionUid)
		{
			// This overload filters employee pensions by scheme identifier instead of by employee.
			return Context.EmployeePensions.Find<EmployeePension>(new EmployeePensionEntitySpecification()
					.WithPensionScheme(pensionUid));
		}
		#endregion

		#region Employee Not In Pension
		public ICollection<EmployeeEnrolmentExclusion> GetEmployeeEnrolmentExclusions(int[] employeeRefs)
		{
			// Leavers and non-UK workers are always excluded before any reference filter.
			var e = new EmployeeEntitySpecification()
					.WithoutLeavers()
					.WithoutNonUKWorkers();

			// An empty array is treated like null, so no reference filter is added.
			// GetEligibleEmployeesForHillValley passes an empty array through instead.
			if (employeeRefs != null && employeeRefs.Any())
			{
				e = e.WithEmployeeReferences(employeeRefs);
			}

			return Context.Employees.Find<EmployeeEnrolmentExclusion>(e);
		}
		#endregion

		#region Cyclical Reenrolment
		public ICollection<Employee> GetInitialEmployeeListForCyclicalReenrolment(int[] employeeRefs)
		{
			// Same filters and empty-array rule as GetEmployeeEnrolmentExclusions, but projected
			// to Employee.
			var e = new EmployeeEntitySpecification()
					.WithoutNonUKWorkers()
					.WithoutLeavers();

			if (employeeRefs != null && employeeRefs.Any())
			{
				e = e.WithEmployeeReferences(employeeRefs);
			}

			return Context.Employees.Find<Employee>(e);
		}

		public CyclicalReenrolmentDetailsHistory GetExactCyclicalReenrolmentDetails(DateTime? date)
		{
			// A null date returns null without querying.
			if (!date.HasValue)
			{
				return null;
			}

			// Finds the single history row whose cyclical reenrolment period contains the date.
			var e = new CyclicalReenrolmentDetailsHistorySpecification()
					.InCyclicalReenrolmentPeriod(date.Value);

			return Context.CyclicalReenrolmentDetailsHistory.FindOne<CyclicalReenrolmentDetailsHistory>(e);
		}

		public CyclicalReenrolmentDetailsHistory GetNearestCyclicalReenrolmentDetails(DateTime? date)
		{
			// A null date returns null without reading the table.
			if (!date.HasValue)
			{
				return null;
			}

			// The earliest CRPeriodStart and latest CRPeriodEnd across all rows bound the covered
			// range. On an empty table both come back null, so neither clamp below fires.
			var min = Context.CyclicalReenrolmentDetailsHistory.Read<CyclicalReenrolmentDetailsHistory>().Min(crdh => crdh.CRPeriodStart);

			var max = Context.CyclicalReenrolmentDetailsHistory.Read<CyclicalReenrolmentDetailsHistory>().Max(crdh => crdh.CRPeriodEnd);

			// Clamps dates before the range. Given periods S1–E1 and S2–E2 with S1 < S2, a date
			// before S1 returns the S1 row.
			if (min.HasValue && date < min)
			{
				return Context.CyclicalReenrolmentDetailsHistory.Read<CyclicalReenrolmentDetailsHistory>().OrderBy(crdh => crdh.CRPeriodStart).FirstOrDefault();
			}

			// Clamps dates after the range. A date after E2 returns the row with the latest
			// CRPeriodEnd.
			if (max.HasValue && date > max)
			{
				return Context.CyclicalReenrolmentDetailsHistory.Read<CyclicalReenrolmentDetailsHistory>().OrderByDescending(crdh => crdh.CRPeriodEnd).FirstOrDefault();
			}

			// Dates within the overall range fall through to the same containing-period lookup as
			// GetExactCyclicalReenrolmentDetails.
			var e = new CyclicalReenrolmentDetailsHistorySpecification()
					.InCyclicalReenrolmentPeriod(date.Value);

			return Context.CyclicalReenrolmentDetailsHistory.FindOne<CyclicalReenrolmentDetailsHistory>(e);
		}

		public int GetCyclicalReenrolmentDetailsCount()
		{
			// Counts rows through the repository's own Count rather than by reading them.
			return Context.CyclicalReenrolmentDetailsHistory.Count();
		}

		public CyclicalReenrolmentDetailsHistory GetEarliestCyclicalReenrolmentDetails()
		{
			var l = Context.CyclicalReenrolmentDetailsHistory.Read<CyclicalReenrolmentDetailsHistory>();

			// Returns null when the read is null or empty. Otherwise returns the row with the
			// earliest CRPeriodStart.
			return l != null && l.Any()
					? l.OrderBy(crdh => crdh.CRPeriodStart).First()
					: null;
		}

		public ICollection<CyclicalReenrolmentDetailsHistory> GetCyclicalReenrolmentDetailsHistory()
		{
			// Returns every history row, unordered by this method.
			return Context.CyclicalReenrolmentDetailsHistory.Read<CyclicalReenrolmentDetailsHistory>();
		}
		#endregion
	}
}

/*
 * Reads employee, payroll, bank, document-hosting, cost centre and department records from the
 * shared Context as typed projections and returns them as collections. Most methods that take
 * employee references follow one pattern. They build a specification for those references. If the
 * array length is at most RuntimeSettings.Instance.MaxHistoricReferences, they pass the
 * specification to Find. Otherwise they Read every row of the projection, keep the rows whose
 * reference is in the array, and wrap the resulting list in a Collection. What a null array yields
 * differs by method: null, every row, or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices;
using ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation;
using ExportDocuments.DomainServices.Projections;
using ExportDocuments.DomainServices.Specifications;
using SDK.CrossCutting;
using SDK.DomainServices;

namespace ExportDocuments.AppServices.DataProxies
{
    public class CompanyNavigationDataProxy : BaseDataProxy, ICompanyNavigationDataProxy
    {
        /// <summary>
        /// The context goes to BaseDataProxy and is the only state here; every method reaches its
        /// repositories through the inherited Context.
        /// </summary>
        public CompanyNavigationDataProxy(ICommonContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Looks up historical employee projections by reference and returns null when the array is
        /// null, so callers must check the result.
        /// </summary>
        public ICollection<HistoricalEmployee> GetEmployees(int[] employeeReferences)
        {
            if (employeeReferences != null)
            {
                // The specification is built before the size check but is used only by the Find
                // branch; the in-memory branch ignores it.
                EmployeeEntitySpecification filter = new EmployeeEntitySpecification().WithEmployeeReferences(employeeReferences);
                // Length is compared with <=, so an array exactly at the limit still uses Find. If
                // the limit were 500, 500 references go to Find and 501 fall through to the full
                // read.
                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    return Context.Employees.Find<HistoricalEmployee>(filter);
                }
                // This path loads every employee row of the projection and tests each one with a
                // linear Contains on the array, so the work grows with rows times references;
                // ToList materialises the rows before wrapping.
                var employees = Context.Employees.Read<HistoricalEmployee>()
                    .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
                return new System.Collections.ObjectModel.Collection<HistoricalEmployee>(employees);
            }
            return null;
        }

        /// <summary>
        /// With includeLeavers true the filter stays null and goes to Find unchanged; only false
        /// adds the WithoutLeavers restriction.
        /// </summary>
        public ICollection<HistoricalEmployee> GetEmployees(bool includeLeavers)
        {
            EmployeeEntitySpecification filter = null;

            if (includeLeavers == false)
            {
                filter = new EmployeeEntitySpecification().WithoutLeavers();
            }

            return Context.Employees.Find<HistoricalEmployee>(filter);
        }

        /// <summary>
        /// Returns summary update rows processed on or after start and, when end is given, on or
        /// before end, with advanced periods always excluded; a null reference array returns null.
        /// </summary>
        public ICollection<HistoricalSummaryEmployeeUpdate> GetSummaryEmployeeUpdates(int[] employeeReferences, DateTime start, DateTime? end)
        {
            if (employeeReferences != null)
            {
                var filter = new UpdateHistoryEntitySpecification()
                    .WithProcessDateOnOrAfter(start)
                    .WithoutAdvancedPeriods();
                if (end.HasValue)
                {
                    filter = filter.WithProcessDateOnOrBefore(end.Value);
                }
                // Unlike the other methods, the large-array path still sends the date and
                // advanced-period filter to Find and only moves the reference match into memory,
                // so fewer rows are loaded.
                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    filter = filter.WithEmployeeReferences(employeeReferences);
                    return Context.UpdateHistories.Find<HistoricalSummaryEmployeeUpdate>(filter);

                }
                // Rows are matched on TypedUID.EmployeeReference rather than TypedUID.Reference,
                // because update rows are keyed by their employee.
                var employees = Context.UpdateHistories.Find<HistoricalSummaryEmployeeUpdate>(filter)
                    .Where(e => employeeReferences.Contains(e.TypedUID.EmployeeReference)).ToList();
                return new System.Collections.ObjectModel.Collection<HistoricalSummaryEmployeeUpdate>(employees);
            }
            return null;
        }

        /// <summary>
        /// A null array returns every hosting settings row, the same result as the parameterless
        /// overload.
        /// </summary>
        public ICollection<EmployeeOnlineReportsSettings> GetEmployeeOnlineReportsSettings(int[] employeeReferences)
        {
            if (employeeReferences == null)
            {
                return Context.EmployeeDocumentHosting.Read<EmployeeOnlineReportsSettings>();
            }
            var filter = new EmployeeDocumentHostingEntitySpecification()
                .WithEmployeeReferences(employeeReferences);
            if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
            {
                return Context.EmployeeDocumentHosting.Find<EmployeeOnlineReportsSettings>(filter);
            }

            // For arrays over the limit, all hosting settings rows are read and filtered in memory
            // by TypedUID.Reference.
            var settings = Context.EmployeeDocumentHosting.Read<EmployeeOnlineReportsSettings>()
                .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
            return new System.Collections.ObjectModel.Collection<EmployeeOnlineReportsSettings>(settings);
        }

        /// <summary>
        /// A null array returns every bank details row; otherwise it uses the same Find-or-filter
        /// split as the other reference lookups.
        /// </summary>
        public ICollection<EssEmployeeBankDetails> GetEssEmployeeBankDetails(int[] employeeReferences)
        {
            if (employeeReferences == null)
            {
                return Context.EmployeeBankAccounts.Read<EssEmployeeBankDetails>();
            }
            else
            {
                var filter = new EmployeeBankAccountEntitySpecification()
                .WithEmployeeReferences(employeeReferences);
                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    return Context.EmployeeBankAccounts.Find<EssEmployeeBankDetails>(filter);
                }

                var settings = Context.EmployeeBankAccounts.Read<EssEmployeeBankDetails>()
                    .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
                return new System.Collections.ObjectModel.Collection<EssEmployeeBankDetails>(settings);
            }
        }
        
        /// <summary>
        /// Returns every hosting settings row with no filter.
        /// </summary>
        public ICollection<EmployeeOnlineReportsSettings> GetEmployeeOnlineReportsSettings()
        {
            return Context.EmployeeDocumentHosting.Read<EmployeeOnlineReportsSettings>();
        }

        /// <summary>
        /// Returns every cost centre with no filter.
        /// </summary>
        public ICollection<CostCentre> GetCostCentres()
        {
            return Context.CostCentres.Read<CostCentre>();
        }

        /// <summary>
        /// Filters by identifier through IDSpecification, with no size limit, so the whole list
        /// always goes to Find; a null list returns null.
        /// </summary>
        public ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids)
        {
            if (costCentreUids != null)
            {
                var filter = new IDSpecification<CostCentreEntity>(costCentreUids);
                return Context.CostCentres.Find<CostCentre>(filter);
            }
            return null;
        }

        /// <summary>
        /// Returns every department with no filter.
        /// </summary>
        public ICollection<Department> GetDepartments()
        {
            return Context.Departments.Read<Department>();
        }

        /// <summary>
        /// Uses the same identifier lookup as the cost centre overload; a null list returns null
        /// and any non-null list goes straight to Find.
        /// </summary>
        public ICollection<Department> GetDepartments(List<IIdentifier> departmentUids)
        {
            if (departmentUids != null)
            {
                var filter = new IDSpecification<DepartmentEntity>(departmentUids);
                return Context.Departments.Find<Department>(filter);
            }
            return null;
        }

        /// <summary>
        /// Unlike GetEmployees, a null array here returns every EmployeeSetup row instead of null.
        /// </summary>
        public ICollection<EmployeeSetup> GetPayslipsSetupEmployees(int[] employeeReferences)
        {
            if (employeeReferences != null)
            {
                var filter = new EmployeeEntitySpecification().WithEmployeeReferences(employeeReferences);
                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    return Context.Employees.Find<EmployeeSetup>(filter);
                }
                var employees = Context.Employees.Read<EmployeeSetup>()
                    .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
                return new System.Collections.ObjectModel.Collection<EmployeeSetup>(employees);
            }
            return Context.Employees.Read<EmployeeSetup>();
        }

        /// <summary>
        /// A null array returns every row. The filter comes from
        /// EmployeeEmailFormatDetailsSpecification rather than EmployeeEntitySpecification, while
        /// the in-memory fallback still matches on TypedUID.Reference.
        /// </summary>
        public ICollection<EmployeeEmailFormatDetails> GetEmployeeEmailFormatDetails(int[] employeeReferences)
        {
            if (employeeReferences == null)
            {
                return Context.Employees.Read<EmployeeEmailFormatDetails>();
            }
            var filter = new EmployeeEmailFormatDetailsSpecification().WithEmployeeReferences(employeeReferences);
            if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
            {
                return Context.Employees.Find<EmployeeEmailFormatDetails>(filter);
            }
            var employees = Context.Employees.Read<EmployeeEmailFormatDetails>()
                .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
            return new System.Collections.ObjectModel.Collection<EmployeeEmailFormatDetails>(employees);
        }

        /// <summary>
        /// Reads current payslip figures from the pay value repository; a null array yields an
        /// empty List instead of null or all rows.
        /// </summary>
        public ICollection<CurrentPayslipSummaryFigures> GetCurrentPayslipFigures(int[] employeeReferences)
        {
            if (employeeReferences != null)
            {
                var filter = new CurrentPayslipFiguresSpecification()
                .WithEmployeeReferences(employeeReferences);

                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    return Context.EmployeePayValues.Find<CurrentPayslipSummaryFigures>(filter);
                }
                var figures = Context.EmployeePayValues.Read<CurrentPayslipSummaryFigures>()
                    .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
                return new System.Collections.ObjectModel.Collection<CurrentPayslipSummaryFigures>(figures);
            }

            // The empty result is a List, whereas the other paths return whatever Find returns or
            // a Collection; callers should rely only on ICollection.
            return new System.Collections.Generic.List<CurrentPayslipSummaryFigures>();
        }

        /// <summary>
        /// Returns P60 projections for the given references; as with payslip figures, a null array
        /// yields an empty List.
        /// </summary>
        public ICollection<P60Data> GetP60Information(int[] employeeReferences)
        {
            if (employeeReferences != null)
            {
                var filter = new P60DataEntitySpecification().WithEmployeeReferences(employeeReferences);
                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    return Context.P60Information.Find<P60Data>(filter);
                }
                var p60Data = Context.P60Information.Read<P60Data>()
                    .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
                return new System.Collections.ObjectModel.Collection<P60Data>(p60Data);
            }

            return new System.Collections.Generic.List<P60Data>();
        }

        /// <summary>
        /// Takes a single reference, so no size limit applies and the filter always goes to Find.
        /// </summary>
        public ICollection<EmployeeName> GetEmployeeName(int employeeReference)
        {
            var filter = new EmployeeEntitySpecification().WithEmployeeReference(employeeReference);
            return Context.Employees.Find<EmployeeName>(filter);
        }

        /// <summary>
        /// A null array returns every employee name row; other arrays use the usual limit check.
        /// </summary>
        public ICollection<EmployeeName> GetEmployeeName(int[] employeeReferences)
        {
            if (employeeReferences != null)
            {
                var filter = new EmployeeEntitySpecification().WithEmployeeReferences(employeeReferences);
                if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
                {
                    return Context.Employees.Find<EmployeeName>(filter);
                }
                var employees = Context.Employees.Read<EmployeeName>()
                    .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
                return new System.Collections.ObjectModel.Collection<EmployeeName>(employees);
            }
            return Context.Employees.Read<EmployeeName>();
        }

        /// <summary>
        /// There is no null branch: the array goes straight into the specification and its Length
        /// is read, so callers must pass a non-null array.
        /// </summary>
        public ICollection<EssEmployee> GetEssEmployees(int[] employeeReferences)
        {
            var filter = new EmployeeEntitySpecification().WithEmployeeReferences(employeeReferences);
            if (employeeReferences.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
            {
                return Context.Employees.Find<EssEmployee>(filter);
            }
            // For arrays over the limit, every EssEmployee row is read and then filtered by
            // TypedUID.Reference before being wrapped.
            var employees = Context.Employees.Read<EssEmployee>()
                .Where(e => employeeReferences.Contains(e.TypedUID.Reference)).ToList();
            return new System.Collections.ObjectModel.Collection<EssEmployee>(employees);
        }
    }
}

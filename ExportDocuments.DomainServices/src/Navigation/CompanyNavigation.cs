/*
 * Answers company-wide queries for employees, cost centres, departments, payslip figures and P60
 * data by forwarding each call to the data proxy given to the constructor. The class keeps no
 * state of its own besides that proxy and adds no filtering, so the proxy alone decides which rows
 * come back. Most methods return the proxy's collection as it is; only the two employee lookups
 * copy the result into a new list. Several members are overloaded on an array of references, a
 * single reference, a list of identifiers or no argument.
 */
namespace ExportDocuments.DomainServices.Navigation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Interfaces.DataProxies.Navigation;
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    ///     The CompanyNavigation.
    /// </summary>
    public class CompanyNavigation : ICompanyNavigation, INavigation
    {
        /// <summary>
        ///     Initialises a new instance of the <see cref="CompanyNavigation" /> class.
        /// </summary>
        /// <param name="compNavDataProxy">The ICompanyNavigationDataProxy.</param>
        public CompanyNavigation(ICompanyNavigationDataProxy compNavDataProxy)
        {
            // There is no null check here, so a null proxy is only noticed when the first query
            // throws.
            this.DataProxy = compNavDataProxy;
        }

        /// <summary>
        ///     Gets the Data Proxy (ICompanyNavigationDataProxy).
        /// </summary>
        private ICompanyNavigationDataProxy DataProxy { get; set; }

        /// <summary>
        /// Get the company's employees.
        /// </summary>
        /// <returns>The collection of <see cref="HistoricalEmployee" />.</returns>
        public ICollection<Projections.HistoricalEmployee> Employees(int[] employeeReferences)
        {
            // ToList enumerates the proxy's result at this point, so any deferred query runs
            // before the method returns and the caller gets its own list.
            return this.DataProxy.GetEmployees(employeeReferences).ToList();
        }

        /// <summary>
        /// Get the company's employees.
        /// </summary>
        /// <returns>The collection of <see cref="HistoricalEmployee" />.</returns>
        public ICollection<Projections.HistoricalEmployee> HistoricalEmployees(bool includeLeavers)
        {
            // Same proxy method name as above, but the bool overload; whether leavers appear in
            // the result is left to the proxy.
            return this.DataProxy.GetEmployees(includeLeavers).ToList();
        }

        /// <inheritdoc />
        public ICollection<ExportDocuments.DomainServices.Projections.HistoricalSummaryEmployeeUpdate> SummaryEmployeeUpdates(
            int[] employeeReferences,
            DateTime start,
            DateTime? end)
        {
            // A null end is forwarded unchanged; the proxy decides how an open-ended range is
            // read.
            return this.DataProxy.GetSummaryEmployeeUpdates(employeeReferences, start, end);
        }


        /// <inheritdoc />
        public ICollection<Projections.EmployeeOnlineReportsSettings> EmployeeOnlineReportsSettings(int[] employeeReferences)
        {
            return this.DataProxy.GetEmployeeOnlineReportsSettings(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.EssEmployeeBankDetails> EssEmployeeBankDetails(int[] employeeReferences)
        {
            return this.DataProxy.GetEssEmployeeBankDetails(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.EmployeeOnlineReportsSettings> EmployeeOnlineReportsSettings()
        {
            // Passes null in place of a reference array to the same proxy method as the overload
            // above; the proxy decides what null selects.
            return this.DataProxy.GetEmployeeOnlineReportsSettings(null);
        }

        /// <inheritdoc />
        public ICollection<Projections.CostCentre> CostCentres()
        {
            return this.DataProxy.GetCostCentres();
        }

        /// <inheritdoc />
        public ICollection<Projections.CostCentre> CostCentres(
            List<IIdentifier> costCentreUids)
        {
            // The identifier list is handed over as given, whether it is empty, null or full.
            return this.DataProxy.GetCostCentres(costCentreUids);
        }

        /// <inheritdoc />
        public ICollection<Projections.Department> Departments()
        {
            return this.DataProxy.GetDepartments();
        }

        /// <inheritdoc />
        public ICollection<Projections.Department> Departments(
            List<IIdentifier> departmentUids)
        {
            // This overload of Departments narrows by identifiers; the list reaches the proxy
            // unchanged.
            return this.DataProxy.GetDepartments(departmentUids);
        }

        /// <inheritdoc />
        public ICollection<Projections.EmployeeSetup> PayslipsSetupEmployees(int[] employeeReferences)
        {
            return this.DataProxy.GetPayslipsSetupEmployees(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.EmployeeEmailFormatDetails> EmployeeEmailFormatDetails(int[] employeeReferences)
        {
            return this.DataProxy.GetEmployeeEmailFormatDetails(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.CurrentPayslipSummaryFigures> GetCurrentPayslipFigures(int[] employeeReferences)
        {
            return this.DataProxy.GetCurrentPayslipFigures(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.P60Data> GetP60Information(int[] employeeReferences)
        {
            return this.DataProxy.GetP60Information(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.EmployeeName> GetEmployeeName(int employeeReference)
        {
            // A single reference still yields a collection, just as the array overload below does.
            return this.DataProxy.GetEmployeeName(employeeReference);
        }

        /// <inheritdoc />
        public ICollection<Projections.EmployeeName> GetEmployeeName(int[] employeeReferences)
        {
            return this.DataProxy.GetEmployeeName(employeeReferences);
        }

        /// <inheritdoc />
        public ICollection<Projections.EssEmployee> EssEmployees(int[] employeeReferences)
        {
            return this.DataProxy.GetEssEmployees(employeeReferences);
        }
    }
}

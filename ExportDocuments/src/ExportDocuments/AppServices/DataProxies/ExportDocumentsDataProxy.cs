/*
 * Reads company, cost centre, department, payslip, P60, pension, user, access-right and pay-by-net
 * data through the ICommonContext passed to the base class, and describes each query with a
 * specification object. Methods that take an array of employee references compare its length with
 * RuntimeSettings.Instance.MaxHistoricReferences. At or below that limit the references go into
 * the specification. Above it, the wider query runs and its rows are filtered in memory with
 * Contains. No state is held beyond the context, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Security;
using UserName = ExportDocuments.DomainServices.Projections.UserName;

using ExportDocuments.DomainServices.Interfaces.DataProxies;
using ExportDocuments.DomainServices.Projections;
using ExportDocuments.DomainServices.Specifications;
using ExportDocuments.AppServices.Settings;

namespace ExportDocuments.AppServices.DataProxies
{
    public class ExportDocumentsDataProxy : BaseDataProxy, IExportDocumentsServicesDataProxy
    {
        #region Constructor

        public ExportDocumentsDataProxy(ICommonContext context)
            : base(context)
        {
        }

        #endregion

        #region Implementation

        public Company GetCompany()
        {
            // FirstOrDefault takes the first company row, or null when the table is empty.
            return base.Context.Company.Read<Company>().FirstOrDefault();
        }

        public ICollection<CostCentre> GetCostCentres()
        {
            return base.Context.CostCentres.Read<CostCentre>();
        }

        public ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids)
        {
            // A null id list returns null rather than an empty collection, so callers must check
            // for null before enumerating.
            return costCentreUids is null ? null : base.Context.CostCentres.Find<CostCentre>(new IDSpecification<CostCentreEntity>(costCentreUids));
        }

        public ICollection<Department> GetDepartments()
        {
            return base.Context.Departments.Read<Department>();
        }

        public ICollection<Department> GetDepartments(List<IIdentifier> departmentUids)
        {
            return departmentUids is null ? null : base.Context.Departments.Find<Department>(new IDSpecification<DepartmentEntity>(departmentUids));
        }

        public ICollection<ViewOnlinepayslipsProjection> GetCurrentPayslips(int[] employeeRefs)
        {
            // A null selection means every current payslip, read without a specification.
            if (employeeRefs is null)
                return base.Context.ViewOnlinepayslips.Read<ViewOnlinepayslipsProjection>();

            // For example, with a limit of 100, a 150-reference array loads all payslip rows with
            // a null specification and keeps those whose Reference is in the array. Contains on an
            // array is a linear scan, so the cost grows with references times rows.
            return employeeRefs.Length > RuntimeSettings.Instance.MaxHistoricReferences
                ? new List<ViewOnlinepayslipsProjection>(base.Context.ViewOnlinepayslips.Find<ViewOnlinepayslipsProjection>(null).Where(e => employeeRefs.Contains(e.Reference)).ToList())
                : base.Context.ViewOnlinepayslips.Find<ViewOnlinepayslipsProjection>(new CurrentPayslipsSpecification().WithEmployeeReferences(employeeRefs));
        }

        public ICollection<P60Data> GetCurrentP60s(int[] employeeRefs)
        {
            if (employeeRefs is null)
                return base.Context.P60Information.Read<P60Data>();

            // The in-memory filter matches on TypedUID.Reference, unlike the payslip filter, which
            // uses Reference.
            return employeeRefs.Length > RuntimeSettings.Instance.MaxHistoricReferences
                ? new List<P60Data>(base.Context.P60Information.Find<P60Data>(null).Where(e => employeeRefs.Contains(e.TypedUID.Reference)).ToList())
                : base.Context.P60Information.Find<P60Data>(new P60DataEntitySpecification().WithEmployeeReferences(employeeRefs));
        }

        public ICollection<ViewOnlinepayslipsHistoricalProjection> GetHistoricalPayslips(int[] employeeRefs, DateTime from, DateTime to)
        {
            // The date bounds are set before branching, so even the above-limit path narrows rows
            // by date before the in-memory reference filter runs.
            HistoricalPayslipsSpecification spec = new HistoricalPayslipsSpecification().OnOrAfter(from).OnOrBefore(to);
            // With a null selection all employees are returned for the from and to date range,
            // read from ViewOnlineHistoricalPayslips.
            if (employeeRefs is null)
                return base.Context.ViewOnlineHistoricalPayslips.Find<ViewOnlinepayslipsHistoricalProjection>(spec);

            // An array exactly at the limit still goes into the specification, because the test is
            // less than or equal.
            if (employeeRefs.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
            {
                spec = spec.WithEmployeeReferences(employeeRefs);
                return base.Context.ViewOnlineHistoricalPayslips.Find<ViewOnlinepayslipsHistoricalProjection>(spec);
            }

            return new List<ViewOnlinepayslipsHistoricalProjection>(
                base.Context.ViewOnlineHistoricalPayslips
                    .Find<ViewOnlinepayslipsHistoricalProjection>(spec)
                    .Where(e => employeeRefs.Contains(e.TypedUID.Reference)).ToList());
        }

        /// <summary>
        /// The single-reference overload has no limit check, since only one reference enters the
        /// specification.
        /// </summary>
        public ICollection<ViewOnlinepayslipsHistoricalPensionDataProjection> GetHistoricalPensionThisPeriodFor(int employeeRef, DateTime from, DateTime To)
        {
            return base.Context.ViewOnlineHistoricalPayslipsPensionData.Find<ViewOnlinepayslipsHistoricalPensionDataProjection>(
                new HistoricalPensionDataSpecification().WithReference(employeeRef).OnOrAfter(from).OnOrBefore(To));
        }

        public ICollection<ViewOnlinepayslipsHistoricalPensionDataProjection> GetHistoricalPensionThisPeriodFor(int[] empRefs, DateTime from, DateTime to)
        {
            HistoricalPensionDataSpecification spec = new HistoricalPensionDataSpecification().OnOrAfter(from).OnOrBefore(to);
            // empRefs must not be null: unlike GetHistoricalPayslips there is no all-employees
            // branch, and Length is read at once.
            if (empRefs.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
            {
                spec = spec.WithReferences(empRefs);
                return base.Context.ViewOnlineHistoricalPayslipsPensionData.Find<ViewOnlinepayslipsHistoricalPensionDataProjection>(spec);
            }
            else
            {
                return new List<ViewOnlinepayslipsHistoricalPensionDataProjection>(
                    base.Context.ViewOnlineHistoricalPayslipsPensionData
                        .Find<ViewOnlinepayslipsHistoricalPensionDataProjection>(spec)
                        .Where(e => empRefs.Contains(e.TypedUID.Reference)).ToList());
            }
        }

        public ICollection<UserName> GetUsers()
        {
            return base.Context.UserNames.Read<UserName>();
        }

        public ICollection<UserName> GetUsers(int[] userIds)
        {
            // Returns only the users whose ids are in userIds, through the specification filter.
            return base.Context.UserNames.Find<UserName>(new UserNameEntitySpecification().WithUserIds(userIds));
        }

        public ICollection<UserName> GetValidUsers(int[] invalidUsers)
        {
            // WithoutUserIds keeps every user whose id is not listed in invalidUsers.
            return base.Context.UserNames.Find<UserName>(new UserNameEntitySpecification().WithoutUserIds(invalidUsers));
        }

        public ICollection<AccessRight> GetAccessRights(int[] userIds, SDK.CrossCutting.AccessRights[] accessRightTypes)
        {
            // Both filters go into one specification, so a row must match a listed user and one of
            // the listed right types.
            return base.Context.AccessRights.Find<AccessRight>(new AccessRightsSpecification().WithUserIds(userIds).WithAccessRights(accessRightTypes));
        }

        public ICollection<EmployeePayByNet> GetCurrentPayByNetDetails(int[] employeeRefs)
        {
            // employeeRefs must not be null, because Length is read directly. Above the limit, all
            // employee rows are loaded as EmployeePayByNet and filtered on TypedUID.Reference.
            return employeeRefs.Length > RuntimeSettings.Instance.MaxHistoricReferences
                ? new List<EmployeePayByNet>(base.Context.Employees.Find<EmployeePayByNet>(null).Where(e => employeeRefs.Contains(e.TypedUID.Reference)).ToList())
                : base.Context.Employees.Find<EmployeePayByNet>(new EmployeeEntitySpecification().WithEmployeeReferences(employeeRefs));
        }


        public ICollection<HistoricalPayByNet> GetHistoricalPayByNetDetails(int[] employeeRefs, DateTime earliestDate, DateTime latestDate)
        {
            // The bounds apply to the process date. The above-limit branch filters on
            // TypedUID.EmployeeReference, which is the update history's own key field.
            UpdateHistoryEntitySpecification spec = new UpdateHistoryEntitySpecification().WithProcessDateOnOrAfter(earliestDate).WithProcessDateOnOrBefore(latestDate);
            
            if (employeeRefs.Length <= RuntimeSettings.Instance.MaxHistoricReferences)
            {
                spec = spec.WithEmployeeReferences(employeeRefs);
                return base.Context.UpdateHistories.Find<HistoricalPayByNet>(new UpdateHistoryEntitySpecification().WithEmployeeReferences(employeeRefs).WithProcessDateOnOrAfter(earliestDate).WithProcessDateOnOrBefore(latestDate));
            }
            else
            {
                return new List<HistoricalPayByNet>(
                    base.Context.UpdateHistories
                        .Find<HistoricalPayByNet>(spec)
                        .Where(e => employeeRefs.Contains(e.TypedUID.EmployeeReference)).ToList());
            }
        }

        public ICollection<UserName> GetPayrollUsersOnly()
        {
            // ExcludeBureauManagerUsers drops bureau manager accounts, leaving payroll users.
            return base.Context.UserNames.Find<UserName>(new UserNameEntitySpecification()
                .ExcludeBureauManagerUsers());
        }

        public ICollection<UserName> GetValidPayrollUsers(int[] invalidUsers)
        {
            // Both exclusions apply together, so a user returned is neither a bureau manager nor
            // listed in invalidUsers.
            return base.Context.UserNames.Find<UserName>(new UserNameEntitySpecification()
                .ExcludeBureauManagerUsers()
                .WithoutUserIds(invalidUsers));
        }

        #endregion
    }
}

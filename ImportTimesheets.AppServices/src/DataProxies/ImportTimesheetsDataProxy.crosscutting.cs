/*
 * Reads the company, cost centre and department projections through the base class's context,
 * either reading all rows or finding those matching a list of identifiers.
 */
using System.Collections.Generic;
using System.Linq;
using ImportTimesheets.DomainServices.Interfaces.DataProxies;
using ImportTimesheets.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace ImportTimesheets.AppServices.DataProxies
{
    public class ImportTimesheetsDataProxy : BaseDataProxy, IImportTimesheetsServicesDataProxy
    {
        public ImportTimesheetsDataProxy(ICommonContext context) : base(context)
        {
        }

        public Company GetCompany()
        {
            // Returns the first company read, or null when none exists.
            return Context.Company.Read<ImportTimesheets.DomainServices.Projections.Company>().FirstOrDefault();
        }

        public ICollection<CostCentre> GetCostCentres()
        {
            return Context.CostCentres.Read<CostCentre>();
        }

        public ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids)
        {
            // A null list returns null rather than all cost centres. Any non-null list, even an
            // empty one, is passed to an identifier specification.
            if (costCentreUids != null)
            {
                return Context.CostCentres.Find<CostCentre>(new IDSpecification<CostCentreEntity>(costCentreUids));
            }

            return null;
        }

        public ICollection<Department> GetDepartments()
        {
            return Context.Departments.Read<Department>();
        }

        public ICollection<Department> GetDepartments(List<IIdentifier> departmentUids)
        {
            // Works the same way as the cost-centre overload: null in gives null out, and other
            // lists are matched by identifier.
            if (departmentUids != null)
            {
                return Context.Departments.Find<Department>(new IDSpecification<DepartmentEntity>(departmentUids));
            }

            return null;
        }
    }
}

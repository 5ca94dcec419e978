using DryIoc;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public partial class EmployeesHrModule
    {
        /// <summary>
        /// The domain services the handlers take: the difference generators (the person one by
        /// default, which the update classifier compares with; the employee-update one under
        /// EmployeeUpdateKey, which the ERM synchroniser compares with), the ERM
        /// synchroniser, the update classifier, the tax year (with its emergency tax code) and tax code
        /// services.
        /// </summary>
        private static void RegisterOther(IContainer container)
        {
            container.Register<IDifferenceGenerator<Person, PersonDifferences>, EmployeeUpdatePersonDifferenceGenerator>(serviceKey: EmployeeUpdateKey);
            container.Register<IDifferenceGenerator<Person, PersonDifferences>, PersonDifferenceGenerator>();
            container.RegisterDelegate<IErmEmployeeSynchroniser>(r => new ErmEmployeeSynchroniser(
                r.Resolve<IErmClientApi>(), r.Resolve<IServiceIdsRepository>(),
                r.Resolve<ILogger<ErmEmployeeSynchroniser>>(), r.Resolve<IDifferenceGenerator<Person, PersonDifferences>>(EmployeeUpdateKey)));
            container.Register<IEmployeeUpdateClassifier, EmployeeUpdateClassifier>();
            container.Register<IP45TaxCodeCalculator, P45TaxCodeCalculator>();
            container.Register<IStarterChecklistTaxCodeCalculator, StarterChecklistTaxCodeCalculator>();
            container.Register<IEmergencyTaxCodeProvider, EmergencyTaxCodeProvider>();
            container.Register<ITaxYearContextProvider, TaxYearContextProvider>();
            container.Register<ITaxCodeAssignmentService, TaxCodeAssignmentService>();
        }
    }
}

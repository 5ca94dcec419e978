/*
 * Looks up the records that auto-enrolment settings navigation needs: every settings override, one
 * employee and one pension scheme. Each lookup goes straight to the shared context, and the
 * single-record lookups pass a specification to FindOne.
 */
namespace Autoenrolment.AppServices.DataProxies
{
    using System.Collections.Generic;

    using Autoenrolment.DomainServices;
    using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
    using Autoenrolment.DomainServices.Projections;
    using Autoenrolment.DomainServices.Specifications;

    using SDK.DomainServices;

    public class AESettingsNavigationDataProxy : BaseDataProxy, IAESettingsNavigationDataProxy
    {
        public AESettingsNavigationDataProxy(ICommonContext context)
            : base(context)
        {
        }

        public ICollection<AutoEnrolmentSettingsOverride> GetOverrides()
        {
            return this.Context.AutoEnrolmentSettingOverride.Read<AutoEnrolmentSettingsOverride>();
        }

        public Employee GetEmployee(EmployeeIdentifier employeeUid)
        {
            return this.Context.Employees.FindOne<Employee>(new EmployeeEntitySpecification().WithEmployeeReference(employeeUid));
        }

        /// <summary>
        /// Takes the scheme reference as a short and hands it to the same WithSchemeReference
        /// filter that receives int references elsewhere in this document.
        /// </summary>
        public PensionScheme PensionScheme(short pensionScheme)
        {
            return this.Context.PensionSchemes.FindOne<PensionScheme>(
                new PensionSchemeEntitySpecification().WithSchemeReference(pensionScheme));
        }
    }
}

/*
 * Filter that finds the year-to-date records belonging to one employee pension.
 */
namespace GARRADEX.DomainServices
{
    using SDK.DomainServices;

    public class EmployeePensionYTDEntitySpecification : CompositeSpecification<EmployeePensionYTDEntity>
    {
        public EmployeePensionYTDEntitySpecification WithEmployeePensionUid(EmployeePensionIdentifier employeePensionUid)
        {
            // All three identifier parts must match the pension's. The same employee in a
            // different scheme, or with a different JoinedScheme value, is excluded.
            AndExpression(
                m => ((EmployeePensionYTDIdentifier)m.UID).EmployeeReference == employeePensionUid.EmployeeReference
                    && ((EmployeePensionYTDIdentifier)m.UID).SchemeReference == employeePensionUid.SchemeReference
                    && ((EmployeePensionYTDIdentifier)m.UID).JoinedScheme == employeePensionUid.JoinedScheme, "WithEmployeePensionUid", employeePensionUid);

			return this;
        }
    }
}

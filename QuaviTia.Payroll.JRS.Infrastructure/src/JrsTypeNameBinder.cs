/*
 * Resolves the type names that LiteDB stores with documents. Two fixed names are redirected to the
 * local AssessmentPay and EmploymentAllowanceClaim classes, so documents carrying those names
 * still load.
 */
using System;
using LiteDB;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class JrsTypeNameBinder : ITypeNameBinder
    {
        public string GetName(Type type)
        {
            return type.AssemblyQualifiedName;
        }

        public Type GetType(string name)
        {
            // String == is ordinal and case-sensitive, so a name with any extra assembly detail
            // falls through to Type.GetType. Passing false there returns null for an unresolvable
            // name instead of throwing.
            if (name == "JRS.DomainServices.Interfaces.AssessmentPayDTO, QuaviTia.ZALVADOR.Modules.JRS.DomainServices")
            {
                return typeof(AssessmentPay);
            }
            else if (name == "JRS.AppServices.Interfaces.Storage.EmploymentAllowanceClaim, QuaviTia.ZALVADOR.Modules.JRS.AppServices.Interfaces")
            {
                return typeof(EmploymentAllowanceClaim);
            }
            else
            {
                return Type.GetType(name, false);
            }
        }
    }
}

/*
 * Plugs the per-field rules of EmployeeComparer into CompareNetObjects as a custom comparer for
 * pairs of Person objects. IsTypeMatch tells the library to use it only when both types are
 * exactly Person. CompareType then runs every comparison function in the comparer's ParameterMap
 * on the two people and collects all the differences they return.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System;
    using System.Collections.Generic;
    using KellermanSoftware.CompareNetObjects;
    using KellermanSoftware.CompareNetObjects.TypeComparers;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Validation;

    public class EmployeeComparerWrapper : BaseTypeComparer
    {
        private readonly IEmployeeComparer _comparer;

        public EmployeeComparerWrapper()
            : base(RootComparerFactory.GetRootComparer())
        {
            this._comparer = new EmployeeComparer();
        }

        public override void CompareType(CompareParms parms)
        {
            // Subclasses of Person fail this exact type check and get an ArgumentException.
            if ((parms.Object1.GetType() != typeof(Person)) || (parms.Object2.GetType() != typeof(Person)))
            {
                throw new ArgumentException();
            }

            // The collected list replaces Result.Differences rather than adding to it.
            parms.Result.Differences = this.CompareEmployeeType(parms);
        }

        public override bool IsTypeMatch(Type type1, Type type2)
        {
            return type1 == typeof(Person) && type2 == typeof(Person);
        }

        private List<Difference> CompareEmployeeType(CompareParms parms)
        {
            var parameterMap = this._comparer.ParameterMap();
            var differences = new List<Difference>();

            foreach (var kvpair in parameterMap)
            {
                differences.AddRange(kvpair.Value((Person)parms.Object1, (Person)parms.Object2));
            }

            return differences;
        }
    }
}

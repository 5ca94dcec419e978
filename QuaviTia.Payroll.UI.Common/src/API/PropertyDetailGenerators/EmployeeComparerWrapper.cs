/*
 * Plugs a PersonDto comparison into the CompareNetObjects engine. When the engine reaches two
 * objects of equal type it hands them here. Each function in the comparer's parameter map then
 * runs on the pair, and all the differences they return become the result.
 */
using KellermanSoftware.CompareNetObjects;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using QuaviTia.Payroll.Shared.Presentation;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class EmployeeComparerWrapper : BaseTypeComparer
    {
        private readonly IEmployeeComparer _comparer;

        public EmployeeComparerWrapper() : base(RootComparerFactory.GetRootComparer())
        {
            _comparer = new EmployeeComparer();
        }

        public override void CompareType(CompareParms parms)
        {
            // IsTypeMatch accepts any pair of equal types, so this check rejects anything other
            // than two PersonDto with an ArgumentException.
            if (parms.Object1.GetType() != typeof(PersonDto) || parms.Object2.GetType() != typeof(PersonDto))
            {
                throw new ArgumentException();
            }

            parms.Result.Differences = CompareEmployeeType(parms);
        }

        public override bool IsTypeMatch(Type type1, Type type2)
        {
            return type1 == type2;
        }

        private List<Difference> CompareEmployeeType(CompareParms parms)
        {
            var propertyMap = _comparer.ParameterMap();
            var differences = new List<Difference>();
            foreach (var pkvp in propertyMap)
            {
                differences.AddRange(pkvp.Value(parms.Object1 as PersonDto, parms.Object2 as PersonDto));
            }

            return differences;
        }
    }
}

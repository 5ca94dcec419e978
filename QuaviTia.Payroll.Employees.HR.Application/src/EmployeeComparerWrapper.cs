using System;
using QuaviTia.Payroll.Domain.Core.Model;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using KellermanSoftware.CompareNetObjects;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	/// <summary>
	/// Compare-NET-Objects comparer that replaces the default member-by-member walk of two Person
	/// objects with the per-field checks from the employee comparer's parameter map.
	/// </summary>
	public class EmployeeComparerWrapper : BaseTypeComparer
	{
		private readonly IEmployeeComparer _comparer;
		public EmployeeComparerWrapper() : base(RootComparerFactory.GetRootComparer())
		{
			_comparer = new EmployeeComparer();
		}

		/// <summary>
		/// Both objects must be Person, or an ArgumentException names the side that is not. Any
		/// differences already on the result are replaced, not appended.
		/// </summary>
		public override void CompareType(CompareParms parms)
		{
			if (!(parms.Object1 is Person))
			{
				throw new ArgumentException("Object is not assignable to `Person`", nameof(parms.Object1));
			}

			if (!(parms.Object2 is Person))
			{
				throw new ArgumentException("Object is not assignable to `Person`", nameof(parms.Object2));
			}

			parms.Result.Differences = CompareEmployeeType(parms);
		}

		/// <summary>
		/// Claims only pairs of exactly the same type that is Person or derives from it. A Person
		/// compared with a subclass instance, and any other type, is left to the default comparers.
		/// </summary>
		public override bool IsTypeMatch(Type type1, Type type2)
		{
			return type1 == type2 && typeof(Person).IsAssignableFrom(type1);
		}

		private List<Difference> CompareEmployeeType(CompareParms parms)
		{
			var compareList = _comparer.ParameterMap();
			var differences = new List<Difference>();
			foreach (var item in compareList)
			{
				differences
					.AddRange(item.Value(parms.Object1 as Person, parms.Object2 as Person)); 
			}

			return differences;
		}

	}
}

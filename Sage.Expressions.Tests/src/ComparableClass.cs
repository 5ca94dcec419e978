/*
 * Test helpers: Comparable orders instances by a wrapped int, and ComparableLibrary, an expression
 * function library, builds them and hands out a shared or a fresh object.
 */
using System;

namespace Sage.Expressions.Tests
{
	/// <summary>
	/// Test ICompareable class.
	/// </summary>
	public class Comparable : IComparable
	{
		private int _oValue;

		public Comparable(int value)
		{
			_oValue = value;
		}

		public int CompareTo(object value)
		{
			Comparable c = (Comparable)value;
			return _oValue.CompareTo(c._oValue);
		}
	}

	[FunctionLibrary(FunctionLibraryOptions.ForceSideEffects)]
	public class ComparableLibrary
	{
		private static object _oObject = new object();

		public Comparable MakeIComparable(int value)
		{
			return new Comparable(value);
		}

		public object GetObject()
		{
			// Same static instance on every call, unlike GetNewObject.
			return _oObject;
		}

		public object GetNewObject()
		{
			return new object();
		}
	}
}

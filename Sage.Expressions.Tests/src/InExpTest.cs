using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for InExpTest and is intended
	///to contain all InExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class InExpTest
	{
		/// <summary>
		///A test for Sage.Expressions.InExp.PrimitiveOperator
		///</summary>
		[TestMethod()]
		public void InSimple()
		{
			string strBooleanExp = "1 IN (1, 2, 3)";
			bool bExpected = true;
			// The expression has no fields, so evaluating with a null environment is expected to
			// work.
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "IN did not return the expected value.");
		}

		/// <summary>
		///A test for Sage.Expressions.InExp.NotPrimitiveOperator
		///</summary>
		[TestMethod()]
		public void NotInSimple()
		{
			// NOT IN negates the membership test: 1 is in the list, so the result is false.
			string strBooleanExp = "1 NOT IN (1, 2, 3)";
			bool bExpected = false;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "NOT IN did not return the expected value.");
		}
	}
}

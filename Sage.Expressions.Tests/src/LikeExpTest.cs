using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for LikeExpTest and is intended
	///to contain all LikeExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class LikeExpTest
	{
		/// <summary>
		///A test for Sage.Expressions.LikeExp.PrimitiveOperator
		///</summary>
		[TestMethod()]
		public void LikeSimple()
		{
			// LIKE here is case-insensitive and % matches any run of characters, so "hello%"
			// matches "Hello world".
			string strBooleanExp = "\"Hello world\" LIKE \"hello%\"";
			bool bExpected = true;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.LikeExp.PrimitiveOperator did not return the expected value.");
		}

		/// <summary>
		///A test for Sage.Expressions.LikeExp.NotPrimitiveOperator
		///</summary>
		[TestMethod()]
		public void NotLikeSimple()
		{
			string strBooleanExp = "\"Hello world\" NOT LIKE \"hello%\"";
			bool bExpected = false;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.LikeExp.PrimitiveOperator did not return the expected value.");
		}
	}
}

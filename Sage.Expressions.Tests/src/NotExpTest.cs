using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for NotExpTest and is intended
	///to contain all NotExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class NotExpTest
	{
		/// <summary>
		///A test for Sage.Expressions.NotExp.GetValue
		///</summary>
		[TestMethod()]
		public void NotTrue()
		{
			// Both the keyword not and the symbol ! are accepted, as the next test shows.
			string strBooleanExp = "not true";
			bool bExpected = false;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.NotExp.GetValue did not return the expected value.");
		}

		/// <summary>
		///A test for Sage.Expressions.NotExp.GetValue
		///</summary>
		[TestMethod()]
		public void NotFalse()
		{
			string strBooleanExp = "!false";
			bool bExpected = true;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.NotExp.GetValue did not return the expected value.");
		}
	}
}

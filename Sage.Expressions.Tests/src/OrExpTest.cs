using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for OrExpTest and is intended
	///to contain all OrExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class OrExpTest
	{
		/// <summary>
		///A test for Sage.Expressions.OrExp.GetValue
		///</summary>
		[TestMethod()]
		public void OrTrueTrue()
		{
			// or and || are the same operator; these tests use both spellings.
			string strBooleanExp = "true or true";
			bool bExpected = true;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.OrExp.GetValue did not return the expected value.");
		}

		/// <summary>
		///A test for Sage.Expressions.OrExp.GetValue
		///</summary>
		[TestMethod()]
		public void OrTrueFalse()
		{
			string strBooleanExp = "true or false";
			bool bExpected = true;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.OrExp.GetValue did not return the expected value.");
		}

		/// <summary>
		///A test for Sage.Expressions.OrExp.GetValue
		///</summary>
		[TestMethod()]
		public void OrFalseTrue()
		{
			string strBooleanExp = "false || true";
			bool bExpected = true;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.OrExp.GetValue did not return the expected value.");
		}

		/// <summary>
		///A test for Sage.Expressions.OrExp.GetValue
		///</summary>
		[TestMethod()]
		public void OrFalseFalse()
		{
			string strBooleanExp = "false || false";
			bool bExpected = false;
			bool bActual = (bool)ExpressionLibrary.Parse(strBooleanExp).Evaluate(null);

			Assert.AreEqual<bool>(bExpected, bActual, "Sage.Expressions.OrExp.GetValue did not return the expected value.");
		}
	}
}

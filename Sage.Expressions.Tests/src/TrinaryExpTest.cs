/*
 * Tests the ?: conditional, where the condition field picks one of two literals and the result
 * type follows the operands. Integer literals come back as long, and mixing 1 with 2.0 makes both
 * branches double.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for TrinaryExpTest and is intended
	///to contain all TrinaryExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class TrinaryExpTest
	{
		/// <summary>
		///A test for TrinaryOperatorExpUnlimited
		///</summary>
		[TestMethod()]
		public void TrinaryTest()
		{
			string strBooleanExp = "TestField ? 1 : 2";
			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(bool), true);
			IExpression exp = ExpressionLibrary.Parse(strBooleanExp, scopeContext);

			scopeContext.Fields["TestField"].Value = true;
			// Unboxing must name the exact boxed type, so this cast asserts that an integer
			// literal evaluates as Int64, not Int32.
			long lActual = (long)exp.Evaluate(scopeContext);
			Assert.AreEqual(1L, lActual, "Expression did not return expected value.");

			scopeContext.Fields["TestField"].Value = false;
			lActual = (long)exp.Evaluate(scopeContext);
			Assert.AreEqual(2L, lActual, "Expression did not return expected value.");
		}

		/// <summary>
		///A test for TrinaryOperatorExpUnlimited
		///</summary>
		[TestMethod()]
		public void TrinaryTypeConversionTest()
		{
			string strBooleanExp = "TestField ? 1 : 2.0";
			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(bool), true);
			IExpression exp = ExpressionLibrary.Parse(strBooleanExp, scopeContext);

			scopeContext.Fields["TestField"].Value = true;
			// Even the true branch, written as 1, must come back as a boxed double, so the int
			// literal is widened to the type shared by both branches.
			double dActual = (double)exp.Evaluate(scopeContext);
			Assert.AreEqual(1.0, dActual, "Expression did not return expected value.");

			scopeContext.Fields["TestField"].Value = false;
			dActual = (double)exp.Evaluate(scopeContext);
			Assert.AreEqual(2.0, dActual, "Expression did not return expected value.");
		}
	}
}

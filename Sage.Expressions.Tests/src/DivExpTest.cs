/*
 * Checks the division operator on each pairing of integer and floating literals, and on decimals
 * made by a registered function library. Each test parses a string with ExpressionLibrary.Parse,
 * evaluates it and casts the boxed result, so the cast also asserts the result type: double when
 * either side is floating, long when both are integers, decimal in the library case.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	/// This is a test class for Sage.Expressions.DivExpTest and is intended
	/// to contain all Sage.Expressions.DivExpTest Unit Tests
	/// </summary>
	[TestClass()]
	public class DivExpTest
	{
		[TestMethod()]
		public void DivDoubleDouble()
		{
			string expression = "4.0 / 2.0";
			
			double expectedBool = 2;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.DivExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void DivDoubleInt()
		{
			string expression = "4.0 / 2";
			
			double expectedBool = 2;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.DivExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void DivIntDouble()
		{
			string expression = "4 / 2.0";
			
			double expectedBool = 2;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.DivExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void DivIntInt()
		{
			// Both operands are integer literals, so the result is a long and the division
			// truncates: 5 / 2 gives 2, not 2.5.
			string expression = "5 / 2";
			
			long expectedBool = 2;
			
			long actualBool = (long)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.DivExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void DivOverload()
		{
			string expression = "ConvertToDecimal(4.0) / ConvertToDecimal(2.0)";
			
			decimal expectedBool = new decimal(2);
			
			decimal actualBool;
			
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			// ConvertToDecimal comes from DecimalLibrary, registered here and then handed to
			// Evaluate; the quotient is expected back as a decimal.
			environment.Functions.RegisterLibrary(typeof(DecimalLibrary));
			
			actualBool = (decimal)ExpressionLibrary.Parse(expression).Evaluate(environment);
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.DivExp.PrimitiveOperator did not return the expected value.");
		}
	}
}

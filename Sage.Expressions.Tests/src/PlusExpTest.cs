/*
 * Checks the plus operator the same way: each test parses a literal expression, evaluates it and
 * casts the result, so the result type is asserted along with the value. Mixed integer and
 * floating operands are expected to give a double, two integers a long, two strings their
 * concatenation, and two decimals from a registered library a decimal.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	/// This is a test class for Sage.Expressions.PlusExpTest and is intended
	/// to contain all Sage.Expressions.PlusExpTest Unit Tests
	/// </summary>
	[TestClass()]
	public class PlusExpTest
	{
		[TestMethod()]
		public void PlusDoubleDouble()
		{
			string expression = "4.0 + 2.0";
			
			double expectedBool = 6;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.PlusExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void PlusDoubleInt()
		{
			string expression = "4.0 + 2";
			
			double expectedBool = 6;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.PlusExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void PlusIntDouble()
		{
			string expression = "4 + 2.0";
			
			double expectedBool = 6;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.PlusExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void PlusIntInt()
		{
			// Two integer literals keep integer arithmetic, so the boxed result must be unboxed as
			// long; unboxing it as double would throw InvalidCastException.
			string expression = "4 + 2";
			
			long expectedBool = 6;
			
			long actualBool = (long)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.PlusExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void PlusStringString()
		{
			// Plus on two strings joins them as given, keeping the trailing space of the first, so
			// the result is "Hello world".
			string expression = "\"Hello \" + \"world\"";
			
			string expectedBool = "Hello world";
			
			string actualBool = (string)ExpressionLibrary.Parse(expression).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.PlusExp.PrimitiveOperator did not return the expected value.");
		}
		
		[TestMethod()]
		public void PlusOverload()
		{
			string expression = "ConvertToDecimal(4.0) + ConvertToDecimal(2.0)";
			
			decimal expectedBool = new decimal(6);
			
			decimal actualBool;
			
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			// Registering DecimalLibrary makes ConvertToDecimal available in this environment,
			// which is then passed to Evaluate.
			environment.Functions.RegisterLibrary(typeof(DecimalLibrary));
			
			actualBool = (decimal)ExpressionLibrary.Parse(expression).Evaluate(environment);
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.PlusExp.PrimitiveOperator did not return the expected value.");
		}
	}
}

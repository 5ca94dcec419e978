/*
 * Checks the % operator in three settings: numeric literals evaluated with a null environment,
 * decimal operands supplied by a registered library, and type rejection of string operands.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	[TestClass]
	public class RemExpTest
	{
		/// <summary>
		/// 5 % 2 leaves 1. With at least one double operand, as in this and the next two tests, the
		/// result is a boxed double.
		/// </summary>
		[TestMethod]
		public void RemDoubleDouble()
		{
			string s = "5.0 % 2.0";
			double expected = 1.0;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.RemExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		public void RemDoubleInt()
		{
			string s = "5.0 % 2";
			double expected = 1.0;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.RemExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		public void RemIntDouble()
		{
			string s = "5 % 2.0";
			double expected = 1.0;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.RemExp.PrimitiveOperator did not return the expected value.");
		}

		/// <summary>
		/// Two integer literals keep integer arithmetic, so the result is unboxed as long rather
		/// than double, unlike ^ in PowExpTest.
		/// </summary>
		[TestMethod]
		public void RemIntInt()
		{
			string s = "5 % 2";
			long expected = 1;
			long actual = (long)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.RemExp.PrimitiveOperator did not return the expected value.");
		}

		/// <summary>
		/// Unlike ^, % accepts two decimals once DecimalLibrary supplies ConvertToDecimal, and it
		/// returns a decimal.
		/// </summary>
		[TestMethod]
		public void RemOverload()
		{
			string s = "ConvertToDecimal(5.0) % ConvertToDecimal(2.0)";
			ExpressionEnvironment e = new ExpressionEnvironment();
			e.Functions.RegisterLibrary(typeof(DecimalLibrary));
			decimal expected = decimal.One;
			decimal actual = (decimal)ExpressionLibrary.Parse(s).Evaluate(e);
			Assert.AreEqual(expected, actual, "Sage.Expressions.RemExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		[ExpectedException(typeof(ExpressionTypeException))]
		public void RemError()
		{
			// Two strings are rejected by CheckTypes alone, with a null environment, so no
			// evaluation takes place.
			ExpressionLibrary.Parse("\"Hello\" % \"world\"").CheckTypes(null);
		}
	}
}

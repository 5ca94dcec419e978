/*
 * Checks the ^ operator. Each numeric test parses a literal expression and evaluates it with a
 * null environment, since plain operators on literals need no functions or variables. A final test
 * confirms that type checking rejects decimal operands.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	[TestClass]
	public class PowExpTest
	{
		/// <summary>
		/// Every int/double pairing, including int ^ int, must produce a boxed double, because each
		/// result is unboxed with (double).
		/// </summary>
		[TestMethod]
		public void PowDoubleDouble()
		{
			string s = "4.0 ^ 2.0";
			double expected = 16;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.PowExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		public void PowDoubleInt()
		{
			string s = "4.0 ^ 2";
			double expected = 16;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.PowExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		public void PowIntDouble()
		{
			string s = "4 ^ 2.0";
			double expected = 16;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.PowExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		public void PowIntInt()
		{
			string s = "4 ^ 2";
			double expected = 16;
			double actual = (double)ExpressionLibrary.Parse(s).Evaluate(null);
			Assert.AreEqual(expected, actual, "Sage.Expressions.PowExp.PrimitiveOperator did not return the expected value.");
		}

		[TestMethod]
		[ExpectedException(typeof(ExpressionTypeException))]
		public void PowError()
		{
			string s = "ConvertToDecimal(4.0) ^ ConvertToDecimal(2.0)";
			ExpressionEnvironment e = new ExpressionEnvironment();
			e.Functions.RegisterLibrary(typeof(DecimalLibrary));
			ExpressionLibrary.Parse(s).CheckTypes(e);
		}
	}
}

namespace Sage.Expressions.Tests
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Test fixture for TimesExp.
    /// </summary>
    [TestClass]
    public class TimesExpTest
    {
        /// <summary>
        /// Tests that times works with two double operands.
        /// </summary>
        [TestMethod]
        public void TimesDoubleDouble()
        {
            // Two doubles multiply to a double, so the result is unboxed as double; 4.0 * 2.0 =
            // 8.0.
            string expString = "4.0 * 2.0";
            double expected = 8.0;
            double actual;
            actual = (double)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.TimesExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that times works with double and int operands.
        /// </summary>
        [TestMethod]
        public void TimesDoubleInt()
        {
            // An integer operand on either side widens the result to double, so a double cast is
            // needed.
            var expString = "4.0 * 2";
            var expected = 8.0;
            double actual;
            actual = (double)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.TimesExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that times works with int and double operands.
        /// </summary>
        [TestMethod]
        public void TimesIntDouble()
        {
            // Same widening with the integer on the left; the product stays a double.
            string expString = "4 * 2.0";
            double expected = 8.0;
            double actual;
            actual = (double)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.TimesExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that times works with int int operands.
        /// </summary>
        [TestMethod]
        public void TimesIntInt()
        {
            // Two integer literals produce a long, not an int, so unboxing with (int) would throw
            // an InvalidCastException.
            string expString = "4 * 2";
            long expected = 8;
            long actual;
            actual = (long)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.TimesExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that times works with operands produced by a function from a registered library.
        /// </summary>
        [TestMethod]
        public void TimesOverload()
        {
            // ConvertToDecimal returns decimal, so the product must come back as decimal; 4.0m *
            // 2.0m = 8.0m.
            string expString = "ConvertToDecimal(4.0) * ConvertToDecimal(2.0)";
            decimal expected = (decimal)8.0;
            decimal actual;

            var environment = new ExpressionEnvironment();
            // DecimalLibrary must be registered, or ConvertToDecimal cannot be resolved.
            environment.Functions.RegisterLibrary(typeof(DecimalLibrary));
            actual = (decimal)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.TimesExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }
    }
}

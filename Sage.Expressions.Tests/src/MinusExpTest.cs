namespace Sage.Expressions.Tests
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Test fixture for MinusExp.
    /// </summary>
    [TestClass]
    public class MinusExpTest
    {
        /// <summary>
        /// Tests that minus works with two double operands.
        /// </summary>
        [TestMethod]
        public void MinusDoubleDouble()
        {
            // Two doubles subtract to a double; 4.0 - 2.0 = 2.0.
            string expString = "4.0 - 2.0";
            double expected = 2.0;
            double actual;
            actual = (double)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.MinusExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that minus works with double and int operands.
        /// </summary>
        [TestMethod]
        public void MinusDoubleInt()
        {
            // A mixed double and integer subtraction yields a double, so the double unboxing is
            // required.
            var expString = "4.0 - 2";
            var expected = 2.0;
            double actual;
            actual = (double)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.MinusExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that minus works with int and double operands.
        /// </summary>
        [TestMethod]
        public void MinusIntDouble()
        {
            // Integer on the left with a double on the right still gives a double result.
            string expString = "4 - 2.0";
            double expected = 2.0;
            double actual;
            actual = (double)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.MinusExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that minus works with int int operands.
        /// </summary>
        [TestMethod]
        public void MinusIntInt()
        {
            // Integer literals evaluate to long, so unboxing must use (long); 4 - 2 = 2.
            string expString = "4 - 2";
            long expected = 2;
            long actual;
            actual = (long)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.MinusExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that minus works with operands produced by a function from a registered library.
        /// </summary>
        [TestMethod]
        public void MinusOverload()
        {
            // Both operands are decimal via ConvertToDecimal, so the difference is decimal; 4.0m -
            // 2.0m = 2.0m.
            string expString = "ConvertToDecimal(4.0) - ConvertToDecimal(2.0)";
            decimal expected = (decimal)2.0;
            decimal actual;

            var environment = new ExpressionEnvironment();
            // Registration is needed before parsing so that the function name resolves.
            environment.Functions.RegisterLibrary(typeof(DecimalLibrary));
            actual = (decimal)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.MinusExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }
    }
}

/*
 * Checks unary minus in the expression language on a double literal, an integer literal and a
 * decimal returned by a registered function. It also checks a string operand, which must be
 * rejected at type checking.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
    /// <summary>
    ///This is a test class for NegExpTest and is intended
    ///to contain all NegExpTest Unit Tests
    ///</summary>
    [TestClass()]
    public class NegExpTest
    {
        [TestMethod()]
        public void NegDouble()
        {
            string expression = "-4.0";
            double expected = -4.0;
            double actual = (double)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NegExp.PrimitiveOperator did not return the expected value.");
        }

        [TestMethod()]
        public void NegInt()
        {
            string expression = "-4";
            long expected = -4;
            // Unboxing to long needs the boxed result to be exactly a long, so this line also
            // checks that a negated integer literal evaluates as long rather than int.
            long actual = (long)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NegExp.PrimitiveOperator did not return the expected value.");
        }

        [TestMethod()]
        public void NegOverload()
        {
            string expression = "-ConvertToDecimal(4.0)";
            decimal expected = new decimal(-4);
            decimal actual;
            ExpressionEnvironment environment = new ExpressionEnvironment();
            // DecimalLibrary supplies ConvertToDecimal; negating its result is expected to yield
            // the decimal -4.
            environment.Functions.RegisterLibrary(typeof(DecimalLibrary));
            actual = (decimal)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NegExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Passes only if an ExpressionTypeException is thrown; the test treats negating a string
        /// literal as a type error caught by CheckTypes.
        /// </summary>
        [TestMethod()]
        [ExpectedException(typeof(ExpressionTypeException))]
        public void NegError()
        {
            ExpressionLibrary.Parse("-\"Hello world\"").CheckTypes(null);
        }
    }
}

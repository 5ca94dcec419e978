/*
 * Checks the strict > operator of the expression language. Each test evaluates pairs with equal
 * operands, a smaller left side and a larger left side, expecting false, false and true. Only a
 * strictly larger left side passes, and equality must be rejected. Operand types cover double and
 * int literals in both orders, evaluated with a null environment. They also cover values returned
 * by MakeIComparable after ComparableLibrary is registered on a new environment.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
    /// <summary>
    ///This is a test class for GreaterThanExpTest and is intended
    ///to contain all GreaterThanExpTest Unit Tests
    ///</summary>
    [TestClass()]
    public class GreaterThanExpTest
    {
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            // MSTest assigns this auto-property with the context of the test that is running.
            get; set;
        }

        /// <summary>
        /// 1.0 &gt; 1.0 must be false: this equal pair is what separates &gt; from &gt;=, whose
        /// tests expect true for the same operands.
        /// </summary>
        [TestMethod()]
        public void GreaterThanDoubleDouble()
        {
            string expression = "1.0 > 1.0";
            bool expected = false;
            // The result is unboxed, so the operator must return a boxed bool; any other type
            // throws InvalidCastException and fails the test.
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 > 2.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "2.0 > 1.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Double on the left, int on the right: 1.0 &gt; 1 is false because the values are
        /// numerically equal, while 2.0 &gt; 1 is true, so the int is compared by value rather than
        /// by type.
        /// </summary>
        [TestMethod()]
        public void GreaterThanDoubleInt()
        {
            string expression = "1.0 > 1";
            bool expected = false;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 > 2";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "2.0 > 1";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Compares values built by the registered MakeIComparable function instead of literals;
        /// the same three pairs give false, false and true, matching the numeric tests.
        /// </summary>
        [TestMethod()]
        public void GreaterThanIComparable()
        {
            string expression = "MakeIComparable(1) > MakeIComparable(1)";
            bool expected = false;
            bool actual;
            ExpressionEnvironment environment = new ExpressionEnvironment();
            // ComparableLibrary is registered once, and the environment is reused for all three
            // evaluations.
            environment.Functions.RegisterLibrary(typeof(ComparableLibrary));
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "MakeIComparable(1) > MakeIComparable(2)";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "MakeIComparable(2) > MakeIComparable(1)";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Mirrors the double-int test with the int literal on the left, so that promotion of
        /// either side is exercised.
        /// </summary>
        [TestMethod()]
        public void GreaterThanIntDouble()
        {
            string expression = "1 > 1.0";
            bool expected = false;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "1 > 2.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "2 > 1.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Integer-only case: 1 &gt; 1 false, 1 &gt; 2 false and 2 &gt; 1 true.
        /// </summary>
        [TestMethod()]
        public void GreaterThanIntInt()
        {
            string expression = "1 > 1";
            bool expected = false;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "1 > 2";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
            expression = "2 > 1";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanExp.PrimitiveOperator did not return the expected value.");
        }
    }
}

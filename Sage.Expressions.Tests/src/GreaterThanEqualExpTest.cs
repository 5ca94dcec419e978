/*
 * Checks the >= operator of the expression language across operand types. Each test evaluates
 * three expressions: equal operands, a smaller left side and a larger left side, expecting true,
 * false and true. Keeping the equal case separate isolates the boundary that >= must accept.
 * Numeric tests mix double and int literals in both orders and use a null environment. The
 * IComparable test registers ComparableLibrary so that MakeIComparable can supply operands, and
 * the operator must order those results.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
    /// <summary>
    ///This is a test class for GreaterThanEqualExpTest and is intended
    ///to contain all GreaterThanEqualExpTest Unit Tests
    ///</summary>
    [TestClass()]
    public class GreaterThanEqualExpTest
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
        /// 1.0 &gt;= 1.0 is the boundary case: it must be true, unlike 1.0 &gt; 1.0 in the strict
        /// operator's tests.
        /// </summary>
        [TestMethod()]
        public void GreaterThanEqualDoubleDouble()
        {
            string expression = "1.0 >= 1.0";
            bool expected = true;
            // Unboxing to bool throws InvalidCastException if the operator returns anything other
            // than a boxed bool, which fails the test.
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 >= 2.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2.0 >= 1.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Double on the left, int on the right: 1.0 &gt;= 1 being true shows that the int literal
        /// is compared numerically with the double, and 1.0 &gt;= 2 being false confirms the
        /// direction.
        /// </summary>
        [TestMethod()]
        public void GreaterThanEqualDoubleInt()
        {
            string expression = "1.0 >= 1";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 >= 2";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2.0 >= 1";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Operands come from the registered MakeIComparable function rather than from literals.
        /// The expected results follow the wrapped numbers: 1 against 1 gives true, 1 against 2
        /// gives false and 2 against 1 gives true.
        /// </summary>
        [TestMethod()]
        public void GreaterThanEqualIComparable()
        {
            string expression = "MakeIComparable(1) >= MakeIComparable(1)";
            bool expected = true;
            bool actual;
            ExpressionEnvironment environment = new ExpressionEnvironment();
            // Registration makes MakeIComparable resolvable in this environment; the same
            // environment serves all three expressions, so registration happens once.
            environment.Functions.RegisterLibrary(typeof(ComparableLibrary));
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "MakeIComparable(1) >= MakeIComparable(2)";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "MakeIComparable(2) >= MakeIComparable(1)";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Int on the left and double on the right, mirroring the double-int test so that both
        /// operand orders are covered.
        /// </summary>
        [TestMethod()]
        public void GreaterThanEqualIntDouble()
        {
            string expression = "1 >= 1.0";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1 >= 2.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2 >= 1.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Pure integer case: 1 &gt;= 1 true, 1 &gt;= 2 false and 2 &gt;= 1 true check the boundary
        /// and both directions of the comparison.
        /// </summary>
        [TestMethod()]
        public void GreaterThanEqualIntInt()
        {
            string expression = "1 >= 1";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1 >= 2";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2 >= 1";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }
    }
}

/*
 * Checks the <= operator of the expression language across operand types. Each test evaluates
 * equal operands, a smaller left side and a larger left side, expecting true, true and false. Only
 * a larger left side is rejected. Double and int literals are mixed in both orders and evaluated
 * with a null environment. A further test registers ComparableLibrary so that MakeIComparable can
 * supply the operands.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
    /// <summary>
    ///This is a test class for LessThanEqualExpTest and is intended
    ///to contain all LessThanEqualExpTest Unit Tests
    ///</summary>
    [TestClass()]
    public class LessThanEqualExpTest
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
        /// 1.0 &lt;= 1.0 and 1.0 &lt;= 2.0 are both true, so the operator accepts equal and smaller
        /// left sides; only 2.0 &lt;= 1.0 is false.
        /// </summary>
        [TestMethod()]
        public void LessThanEqualDoubleDouble()
        {
            string expression = "1.0 <= 1.0";
            bool expected = true;
            // Unboxing to bool throws InvalidCastException if the operator returns anything other
            // than a boxed bool, failing the test.
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 <= 2.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2.0 <= 1.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Double on the left, int on the right: 1.0 &lt;= 1 being true shows that the int is
        /// compared numerically, and 2.0 &lt;= 1 being false confirms the direction.
        /// </summary>
        [TestMethod()]
        public void LessThanEqualDoubleInt()
        {
            string expression = "1.0 <= 1";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 <= 2";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2.0 <= 1";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Operands are values returned by the registered MakeIComparable function; 1 against 1 and
        /// 1 against 2 are expected to be true, and 2 against 1 false, as with the literal cases.
        /// </summary>
        [TestMethod()]
        public void LessThanEqualIComparable()
        {
            string expression = "MakeIComparable(1) <= MakeIComparable(1)";
            bool expected = true;
            bool actual;
            ExpressionEnvironment environment = new ExpressionEnvironment();
            // Registration makes MakeIComparable resolvable here, and the same environment is
            // reused for all three expressions.
            environment.Functions.RegisterLibrary(typeof(ComparableLibrary));
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "MakeIComparable(1) <= MakeIComparable(2)";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "MakeIComparable(2) <= MakeIComparable(1)";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.GreaterThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Int on the left and double on the right, mirroring the double-int test so that both
        /// operand orders are checked.
        /// </summary>
        [TestMethod()]
        public void LessThanEqualIntDouble()
        {
            string expression = "1 <= 1.0";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1 <= 2.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2 <= 1.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Integer-only case: 1 &lt;= 1 and 1 &lt;= 2 true, 2 &lt;= 1 false.
        /// </summary>
        [TestMethod()]
        public void LessThanEqualIntInt()
        {
            string expression = "1 <= 1";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "1 <= 2";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
            expression = "2 <= 1";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanEqualExp.PrimitiveOperator did not return the expected value.");
        }
    }
}

/*
 * Checks that the expression language's = operator returns a boxed bool for both equal and unequal
 * operands. Each test parses an expression string with ExpressionLibrary.Parse, evaluates it and
 * unboxes the result. The cases cover double and int literals, mixed in both orders, and values
 * returned by ComparableLibrary functions. Literal cases are evaluated with a null environment.
 * The object case first registers ComparableLibrary on a new environment so that its function
 * names resolve.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
    /// <summary>
    ///This is a test class for EqualsExpTest and is intended
    ///to contain all EqualsExpTest Unit Tests
    ///</summary>
    [TestClass()]
    public class EqualsExpTest
    {
        /// <summary>
        /// Same-type double case: 1.0 = 1.0 must be true and 1.0 = 2.0 false, so both outcomes of
        /// the operator are covered.
        /// </summary>
        [TestMethod()]
        public void EqualsDoubleDoubleTest()
        {
            string expression = "1.0 = 1.0";
            bool expected = true;
            // The (bool) cast unboxes the result, so any result that is not a boxed bool throws
            // InvalidCastException and fails the test before the assertion runs.
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 = 2.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Mixed operands with the double on the left: 1.0 = 1 is expected to be true, so the int
        /// literal must be compared by numeric value rather than rejected for its type.
        /// </summary>
        [TestMethod()]
        public void EqualsDoubleInt()
        {
            string expression = "1.0 = 1";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
            expression = "1.0 = 2";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Mirrors the double-int case with the int on the left, checking that the result does not
        /// depend on operand order.
        /// </summary>
        [TestMethod()]
        public void EqualsIntDouble()
        {
            string expression = "1 = 1.0";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
            expression = "1 = 2.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
        }

        /// <summary>
        /// Both operands are integer literals, with the same true/false pair as the other cases.
        /// </summary>
        [TestMethod()]
        public void EqualsIntInt()
        {
            string expression = "1 = 1";
            bool expected = true;
            bool actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
            expression = "1 = 2";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
        }

        [TestMethod()]
        public void EqualsObjectObject()
        {
            string expression = "GetObject() = GetObject()";
            bool expected = true;
            bool actual;
            ExpressionEnvironment environment = new ExpressionEnvironment();
            // Registering ComparableLibrary on this environment makes GetObject and GetNewObject
            // callable; the same environment is reused for the second expression.
            environment.Functions.RegisterLibrary(typeof(ComparableLibrary));
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
            // The test expects GetObject() compared with itself to be true, but compared with
            // GetNewObject() to be false.
            expression = "GetObject() = GetNewObject()";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expression).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return the expected value.");
        }
    }
}

/*
 * Checks the strict less-than operator of the expression language by parsing source strings with
 * ExpressionLibrary.Parse, evaluating the result and comparing it against a hard-coded boolean.
 * Each test runs the same three cases in order: equal operands, a smaller left operand, then a
 * larger left operand. That covers the boundary where equal values must give false alongside both
 * ordered outcomes. Literal-only expressions are evaluated with a null environment, while the
 * function-call test builds an ExpressionEnvironment and registers ComparableLibrary before
 * evaluating anything. Int and double literals are mixed in both orders to show that comparison
 * goes by numeric value rather than by literal type.
 */
namespace Sage.Expressions.Tests
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Test fixture for LessThanExp.
    /// </summary>
    [TestClass]
    public class LessThanExpTest
    {
        /// <summary>
        /// Gets or sets the test context. This will be populated by visual studio automatically if we run through the
        /// test explorer. If we run the test from the debugger program flow will just continue without us setting this
        /// field.
        /// </summary>
        public TestContext TestContext
        {
            get; set;
        }

        /// <summary>
        /// Tests that the less than operator works with two double operands.
        /// </summary>
        [TestMethod]
        public void LessThanDoubleDouble()
        {
            // Equal operands are the boundary case: a strict less-than must return false even
            // though the values match exactly.
            string expString = "1.0 < 1.0";
            bool expected = false;
            bool actual;
            // The unboxing cast only succeeds if Evaluate returns a boxed bool; any other result
            // type raises InvalidCastException before the assert runs. No environment is passed
            // because the expression contains only literals.
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            // The locals are reused, so each case reassigns both the source string and the
            // expected value before evaluating again.
            expString = "1.0 < 2.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "2.0 < 1.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the less than operator works with double and int operands.
        /// </summary>
        [TestMethod]
        public void LessThanDoubleInt()
        {
            // The int literal on the right is compared by value: 1.0 and 1 are numerically equal,
            // so 1.0 < 1 must give false rather than a type mismatch.
            string expString = "1.0 < 1";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1.0 < 2";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            // 2.0 against 1 checks that the mixed-type comparison is not reversed, giving false
            // when the double is the larger value.
            expString = "2.0 < 1";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the less than operator works with int and double operands.
        /// </summary>
        [TestMethod]
        public void LessThanIntDouble()
        {
            // Same three cases as the double-int test with the operand order swapped, so promotion
            // of an int on the left side is covered too.
            string expString = "1 < 1.0";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1 < 2.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "2 < 1.0";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the less than operator works with two int operands.
        /// </summary>
        [TestMethod]
        public void LessThanIntInt()
        {
            // With both operands int literals no numeric promotion is involved; this is the
            // baseline the mixed-type tests are measured against.
            string expString = "1 < 1";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1 < 2";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "2 < 1";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the less than operator works with two IComparable operands.
        /// </summary>
        [TestMethod]
        public void LessThanIComparable()
        {
            string expString = "MakeIComparable(1) < MakeIComparable(1)";
            bool expected = false;
            bool actual;

            // One environment serves all three cases below. The ComparableLibrary functions must
            // be registered before Evaluate, since MakeIComparable is looked up through
            // environment.Functions rather than being defined in the parsed string.
            var environment = new ExpressionEnvironment();
            environment.Functions.RegisterLibrary(typeof(ComparableLibrary));
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            // MakeIComparable(1) < MakeIComparable(2) is expected true, so the operator must order
            // these values and not merely test them for equality.
            expString = "MakeIComparable(1) < MakeIComparable(2)";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "MakeIComparable(2) < MakeIComparable(1)";
            expected = false;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.LessThanExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }
    }
}

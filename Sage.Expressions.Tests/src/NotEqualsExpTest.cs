/*
 * Checks the inequality operator of the expression language, which accepts both the <> and !=
 * spellings, by parsing each string with ExpressionLibrary.Parse, evaluating it and asserting the
 * boolean result. The numeric tests each run an equal pair expecting false and two unequal pairs
 * expecting true. The last case switches to != so both spellings go through the same checks.
 * Literal-only expressions pass a null environment. The object test registers ComparableLibrary on
 * a fresh ExpressionEnvironment and reuses it for both cases, so registration must happen before
 * the first Evaluate.
 */
namespace Sage.Expressions.Tests
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Test fixture for NotEqualsExp.
    /// </summary>
    [TestClass]
    public class NotEqualsExpTest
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
        /// Tests that the not equals operator works with two double operands.
        /// </summary>
        [TestMethod]
        public void NotEqualsDoubleDouble()
        {
            // Equal operands must give false; this is the only case in each numeric test where
            // inequality does not hold.
            string expString = "1.0 <> 1.0";
            bool expected = false;
            bool actual;
            // No environment is needed since the expression holds only literals; the (bool) cast
            // requires Evaluate to return a boxed bool.
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1.0 <> 2.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            // The third case uses != instead of <>, so a parser that recognises only one spelling
            // fails here with the same expected true.
            expString = "2.0 != 1.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the not equals operator works with double and int operands.
        /// </summary>
        [TestMethod]
        public void NotEqualsDoubleInt()
        {
            // 1.0 <> 1 must be false because the int literal is compared by value with the double,
            // not treated as unequal for having a different type.
            string expString = "1.0 <> 1";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1.0 <> 2";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "2.0 != 1";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the not equals operator works with int and double operands.
        /// </summary>
        [TestMethod]
        public void NotEqualsIntDouble()
        {
            // Operand order is swapped from the double-int test so that an int on the left side is
            // promoted and compared by value as well.
            string expString = "1 <> 1.0";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1 <> 2.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "2 != 1.0";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the not equals operator works with two int operands.
        /// </summary>
        [TestMethod]
        public void NotEqualsIntInt()
        {
            // Both operands are int literals, the baseline with no numeric promotion.
            string expString = "1 <> 1";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "1 <> 2";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            expString = "2 != 1";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.NotEqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }

        /// <summary>
        /// Tests that the not equals operator works with two object operands.
        /// </summary>
        [TestMethod]
        public void NotEqualsObjectObject()
        {
            // Two separate calls to GetObject are expected to compare equal, so the operator must
            // return false for what the function yields on repeated calls; != is used here and <>
            // in the next case.
            string expString = "GetObject() != GetObject()";
            bool expected = false;
            bool actual;

            var environment = new ExpressionEnvironment();
            environment.Functions.RegisterLibrary(typeof(ComparableLibrary));
            // The (bool) cast needs Evaluate to return a boxed bool, otherwise
            // InvalidCastException is thrown before the assert.
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");

            // GetNewObject is expected to produce a value unequal to GetObject's, giving true;
            // together the two cases show the result depends on the returned values and not on the
            // operator spelling.
            expString = "GetObject() <> GetNewObject()";
            expected = true;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(environment);
            Assert.AreEqual(expected, actual, "Sage.Expressions.EqualsExp.PrimitiveOperator did not return" +
                                              " the expected value.");
        }
    }
}

namespace Sage.Expressions.Tests
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// Test fixture for the AndExp.
    /// </summary>
    [TestClass]
    public class AndExpTest
    {
        /// <summary>
        /// Tests that GetValue performs a raw unaltered and operation on two boolean true operands.
        /// </summary>
        [TestMethod]
        public void AndTrueTrue()
        {
            // Evaluated with a null environment, since only boolean literals are involved.
            string expString = "true and true";
            bool expected = true;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.AndExp.GetValue did not return the expected value.");
        }

        /// <summary>
        /// Tests that GetValue performs a raw unaltered and operation on boolean true and false operands.
        /// </summary>
        [TestMethod]
        public void AndTrueFalse()
        {
            // One false operand is enough to make the whole result false.
            string expString = "true and false";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.AndExp.GetValue did not return the expected value.");
        }

        /// <summary>
        /// Tests that GetValue performs a raw unaltered and operation on boolean false and true operands.
        /// </summary>
        [TestMethod]
        public void AndFalseTrue()
        {
            // The && spelling is accepted as a synonym for the and keyword.
            string expString = "false && true";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.AndExp.GetValue did not return the expected value.");
        }

        /// <summary>
        /// Tests that GetValue performs a raw unaltered and operation on  boolean false and false operands.
        /// </summary>
        [TestMethod]
        public void AndFalseFalse()
        {
            // Both operands false still gives false, completing the four-row truth table.
            string expString = "false && false";
            bool expected = false;
            bool actual;
            actual = (bool)ExpressionLibrary.Parse(expString).Evaluate(null);
            Assert.AreEqual(expected, actual, "Sage.Expressions.AndExp.GetValue did not return the expected value.");
        }
    }
}

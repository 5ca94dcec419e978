/*
 * Checks EqualsExpression.PrimitiveOperator when one operand is a string and the other a DateTime,
 * in both argument orders. Each test builds its own pair of values and asserts the boolean
 * directly, so the tests share no state and may run in any order. Only a string naming the same
 * instant as the DateTime is expected to give true. Text that is not a date, a day earlier or
 * later, and a null string all give false.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests.Expressions
{
    [TestClass]
    public class EqualsExpressionTests
    {
        // PrimitiveOperator(LHS: string, RHS: DateTime) tests

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForInvalidDateStringThatIsGreaterThanStringValueOfDate()
        {
            // Text that is not a date is expected to be unequal to any DateTime, whether it is
            // word-like as here or a bare year such as "2000" in the next test.
            string lhs = "invalid-date";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForInvalidDateStringThatIsLessThanStringValueOfDate()
        {
            string lhs = "2000";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForStringDateTimeEarlierThanDate()
        {
            // The two values are a full day apart at midnight, so the instants differ by 24 hours;
            // the later-day test below covers the other direction.
            string lhs = "2023-09-30T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForStringDateTimeLaterThanDate()
        {
            string lhs = "2023-10-02T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorTrueForStringDateTimeEqualToDate()
        {
            // The Z marks UTC, while a DateTime built without a kind is Unspecified. The expected
            // true means that difference in kind must not shift the instant being compared.
            string lhs = "2023-10-01T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorTrueForStringDateWithoutTimeZoneTimeEqualToDate()
        {
            // Mirror of the previous case: the text has no zone designator and the DateTime is
            // explicitly Utc, and equality is still expected.
            string lhs = "2023-10-01T00:00:00";
            DateTime rhs = new DateTime(2023, 10, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.IsTrue(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        // PrimitiveOperator(LHS: DateTime, RHS: string) tests

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateThatIsGreaterThanInvalidDateString()
        {
            // The DateTime-first overload is expected to give the same answers as the string-first
            // tests above, since equality does not depend on which side holds the string.
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "invalid-date";
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateThatIsLessThanInvalidDateString()
        {
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "2000";
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateEarlierThanDateTimeString()
        {
            DateTime lhs = new DateTime(2023, 9, 30);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateLaterThanDateTimeString()
        {
            DateTime lhs = new DateTime(2023, 10, 2);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEqualsDateTimeString()
        {
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsTrue(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEqualsDateTimeStringWithoutTimeZone()
        {
            DateTime lhs = new DateTime(2023, 10, 1, 0, 0, 0, DateTimeKind.Utc);
            string rhs = "2023-10-01T00:00:00";
            Assert.IsTrue(EqualsExpression.PrimitiveOperator(lhs, rhs));
        }

        // PrimitiveOperator tests with null

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForLHSNullDateTimeString()
        {
            // A null string is expected to yield false on either side; the (string) cast makes the
            // null bind as a string argument.
            Assert.IsFalse(EqualsExpression.PrimitiveOperator(new DateTime(2023, 9, 30), (string)null));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForRHSNullDateTimeString()
        {
            DateTime rhs = new DateTime(2023, 9, 30);
            Assert.IsFalse(EqualsExpression.PrimitiveOperator((string)null, rhs));
        }
    }
}

/*
 * Checks GreaterThanOrEqualExpression.PrimitiveOperator for a string paired with a DateTime, in
 * both argument orders, with each test standing alone on its own values. When the text is a date,
 * the expected result follows the instants. Otherwise "invalid-date" counts as at or above the
 * date and "2000" as below it. In the DateTime-first tests the expected result is whether the
 * string is at or above the date, matching the string-first tests with the same roles. A null
 * string gives false on either side.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests.Expressions
{
    [TestClass]
    public class GreaterThanOrEqualExpressionTests
    {
        // PrimitiveOperator(LHS: string, RHS: DateTime) tests

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForInvalidDateStringThatIsGreaterThanStringValueOfDate()
        {
            // This is expected to be true even though the text is no date, so text that is not a
            // date does not by itself force false here, unlike in the equality tests.
            string lhs = "invalid-date";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForInvalidDateStringThatIsLessThanStringValueOfDate()
        {
            // "2000" is expected to fall below the date, so text that is not a date can land on
            // either side of it.
            string lhs = "2000";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForStringDateTimeEarlierThanDate()
        {
            string lhs = "2023-09-30T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForStringDateTimeLaterThanDate()
        {
            string lhs = "2023-10-02T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorTrueForStringDateTimeEqualToDate()
        {
            // Z-suffixed UTC text and a DateTime with no kind at the same midnight are expected to
            // be equal, so the >= holds.
            string lhs = "2023-10-01T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorTrueForStringDateWithoutTimeZoneTimeEqualToDate()
        {
            string lhs = "2023-10-01T00:00:00";
            DateTime rhs = new DateTime(2023, 10, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        // PrimitiveOperator(LHS: DateTime, RHS: string) tests

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateThatIsGreaterThanInvalidDateString()
        {
            // Here the string is on the right, yet the expected result matches the string-first
            // test above: "invalid-date" is again treated as at or above the date and gives true.
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "invalid-date";
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateThatIsLessThanInvalidDateString()
        {
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "2000";
            Assert.IsFalse(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEarlierThanDateTimeString()
        {
            // A date one day before the string's instant gives true, because the expected result
            // is whether the string is at or after the date, whichever argument holds it.
            DateTime lhs = new DateTime(2023, 9, 30);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateLaterThanDateTimeString()
        {
            // A date one day after the string gives false by the same rule, since the string is
            // not at or after it.
            DateTime lhs = new DateTime(2023, 10, 2);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsFalse(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEqualsDateTimeString()
        {
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEqualsDateTimeStringWithoutTimeZone()
        {
            DateTime lhs = new DateTime(2023, 10, 1, 0, 0, 0, DateTimeKind.Utc);
            string rhs = "2023-10-01T00:00:00";
            Assert.IsTrue(GreaterThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        // PrimitiveOperator tests with null

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForLHSNullDateTimeString()
        {
            // Null text is expected to give false in both orders, the opposite of the
            // less-or-equal tests, where null gives true.
            Assert.IsFalse(GreaterThanOrEqualExpression.PrimitiveOperator(new DateTime(2023, 9, 30), (string)null));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForRHSNullDateTimeString()
        {
            DateTime rhs = new DateTime(2023, 9, 30);
            Assert.IsFalse(GreaterThanOrEqualExpression.PrimitiveOperator((string)null, rhs));
        }
    }
}

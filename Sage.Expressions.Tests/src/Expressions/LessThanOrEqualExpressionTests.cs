/*
 * Checks LessThanOrEqualExpression.PrimitiveOperator for a string paired with a DateTime, in both
 * argument orders, with each test standing alone on its own values. For date text the expected
 * result follows the instants; "invalid-date" counts as above the date and "2000" as at or below
 * it. The DateTime-first tests expect the result of the string being at or before the date, so
 * they match the string-first tests rather than swapping the answer. A null string gives true on
 * either side.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests.Expressions
{
    [TestClass]
    public class LessThanOrEqualExpressionTests
    {
        // PrimitiveOperator(LHS: string, RHS: DateTime) tests

        [TestMethod]
        public void PrimitiveOperatorReturnFalseForInvalidDateStringThatIsGreaterThanStringValueOfDate()
        {
            // Text that is not a date and sits above the date gives false here, and true in the
            // greater-or-equal test with the same values, so the two operators stay complementary
            // for this input.
            string lhs = "invalid-date";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForInvalidDateStringThatIsLessThanStringValueOfDate()
        {
            // "2000" is expected to be at or below the date, the reverse of "invalid-date" above.
            string lhs = "2000";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForStringDateTimeEarlierThanDate()
        {
            string lhs = "2023-09-30T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForStringDateTimeLaterThanDate()
        {
            string lhs = "2023-10-02T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsFalse(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorTrueForStringDateTimeEqualToDate()
        {
            string lhs = "2023-10-01T00:00:00Z";
            DateTime rhs = new DateTime(2023, 10, 1);
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorTrueForStringDateWithoutTimeZoneTimeEqualToDate()
        {
            // Text with no zone designator against a Utc DateTime at the same midnight is expected
            // to be equal, which satisfies <=.
            string lhs = "2023-10-01T00:00:00";
            DateTime rhs = new DateTime(2023, 10, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        // PrimitiveOperator(LHS: DateTime, RHS: string) tests

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateThatIsGreaterThanInvalidDateString()
        {
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "invalid-date";
            Assert.IsFalse(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateThatIsLessThanInvalidDateString()
        {
            // With the string on the right, the expected result still reads string <= date: "2000"
            // lies at or below the date, so this gives true.
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "2000";
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsFalseForDateEarlierThanDateTimeString()
        {
            // A date one day before the string's instant gives false, because the string is not at
            // or before it; the next test gives true for a date one day after.
            DateTime lhs = new DateTime(2023, 9, 30);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsFalse(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateLaterThanDateTimeString()
        {
            DateTime lhs = new DateTime(2023, 10, 2);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEqualsDateTimeString()
        {
            DateTime lhs = new DateTime(2023, 10, 1);
            string rhs = "2023-10-01T00:00:00Z";
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForDateEqualsDateTimeStringWithoutTimeZone()
        {
            DateTime lhs = new DateTime(2023, 10, 1, 0, 0, 0, DateTimeKind.Utc);
            string rhs = "2023-10-01T00:00:00";
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(lhs, rhs));
        }

        // PrimitiveOperator tests with null

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForLHSNullDateTimeString()
        {
            // Null text gives true in both orders here, while the equality and greater-or-equal
            // tests expect false for the same inputs.
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator(new DateTime(2023, 9, 30), (string)null));
        }

        [TestMethod]
        public void PrimitiveOperatorReturnsTrueForRHSNullDateTimeString()
        {
            DateTime rhs = new DateTime(2023, 9, 30);
            Assert.IsTrue(LessThanOrEqualExpression.PrimitiveOperator((string)null, rhs));
        }
    }
}

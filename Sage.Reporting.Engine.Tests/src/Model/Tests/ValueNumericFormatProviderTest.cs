/*
 * Unit tests for ValueNumericFormatProvider that check the strings it produces when formatting
 * doubles. Each test starts from a fresh provider with two maximum decimal places, a minimum of -1
 * and an unset number part. It then changes one or two settings and formats a value through the
 * Format helper. Together the tests cover zero suppression, picking out the whole or decimal part,
 * dropping the leading zero, and suppressing NaN and infinity.
 */
using System;
using System.Globalization;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Reporting.Engine.Model.Tests
{
    [TestClass]
    public class ValueNumericFormatProviderTest
    {
        private ValueNumericFormatProvider _providerUnderTest;

        [TestInitialize]
        public void TestInitialize()
        {
            // MSTest runs this before every test, so settings changed in one test never carry into
            // another.
            _providerUnderTest = new ValueNumericFormatProvider();
            _providerUnderTest.MaxDecimalPlaces = 2;
            _providerUnderTest.MinDecimalPlaces = -1;
            _providerUnderTest.Part = Sage.Reporting.Model.NumberPart.Unset;
        }

        protected ValueNumericFormatProvider Provider
        {
            get
            {
                return _providerUnderTest;
            }
        }

        [TestMethod]
        public void ShouldSuppressZeroWhenSuppressIfZeroIsTrue()
        {
            Provider.SuppressIfZero = true;
            Assert.AreEqual(String.Empty, Format(0));
        }

        [TestMethod]
        public void SuppressIfZeroShouldTreatVerySmallWholeValuesAsZero()
        {
            Provider.SuppressIfZero = true;
            // The expected empty string depends on rounding to two places: 0.001 rounds to 0.00,
            // which then counts as zero.
            Assert.AreEqual(2, Provider.MaxDecimalPlaces, "Pre-condition: Expected 2 DP");
            Assert.AreEqual(String.Empty, Format(0.001F));
        }

        [TestMethod]
        public void SuppressIfZeroShouldUseRoundedNumberPartWhenSuppressing()
        {
            Provider.SuppressIfZero = true;
            Provider.Part = Sage.Reporting.Model.NumberPart.Whole;
            // Following the thousands test below, the Whole part of 100 is expected to be 0, so
            // the value is suppressed.
            Assert.AreEqual(String.Empty, Format(100));
        }

        [TestMethod]
        public void SuppressIfZeroShouldUseRoundedDecimalWhenSuppressing()
        {
            Provider.SuppressIfZero = true;
            Provider.Part = Sage.Reporting.Model.NumberPart.Decimals;
            // The decimal part of 2.001 rounds to 00 at two places, which counts as zero.
            Assert.AreEqual(String.Empty, Format(2.001F));
        }

        [TestMethod]
        public void ShouldAllowFormattingWithoutLeadingZeros()
        {
            var decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).ToString();
            Provider.DisplayLeadingZero = false;
            // The expected text uses the current culture's separator even though the helper passes
            // the invariant culture. TrimEnd removes any trailing padding before the comparison.
            Assert.AreEqual(String.Format("-{0}67", decimalSeparator), Format(-.67).TrimEnd());
        }

        [TestMethod]
        public void ShouldFormatThousandsComponent()
        {
            Provider.MaxDecimalPlaces = -1; // All decimals. We don't expect any to show...
            Provider.Part = Sage.Reporting.Model.NumberPart.Whole;
            Assert.AreEqual("2", Format(-2345).TrimEnd());
        }

        [TestMethod]
        public void ShouldFormatDecimalComponent()
        {
            Provider.Part = Sage.Reporting.Model.NumberPart.Decimals;
            // The test expects only the two rounded decimal digits of 2.345, with no whole part or
            // separator.
            Assert.AreEqual("35", Format(2.345));
        }

        [TestMethod]
        public void ShouldSuppressInfinityWhenSuppressNaNIsTrue()
        {
            Provider.SuppressIfNaN = true;
            Assert.AreEqual(String.Empty, Format(Double.PositiveInfinity));
        }

        [TestMethod]
        public void ShouldNotSuppressInfinityWhenSuppressNaNIsFalse()
        {
            Provider.SuppressIfNaN = false;
            // With suppression off, the expected output is the default ToString of the value.
            Assert.AreEqual(Double.PositiveInfinity.ToString(), Format(Double.PositiveInfinity));
        }

        [TestMethod]
        public void ShouldSuppressNaNWhenSuppressNaNIsTrue()
        {
            Provider.SuppressIfNaN = true;
            Assert.AreEqual(String.Empty, Format(Double.NaN));
        }

        [TestMethod]
        public void ShouldNotSuppressNaNWhenSuppressNaNIsFalse()
        {
            Provider.SuppressIfNaN = false;
            Assert.AreEqual(Double.NaN.ToString(), Format(Double.NaN));
        }

        private string Format(double value)
        {
            // Every test formats through this single fixed format string with the invariant
            // culture.
            return Provider.Format("-£1.1", value, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Tests that ShortSelectBetweenCriterion.DefaultValue accepts between values of short, string or
 * int element type without throwing. They also check that an int value is read back as a short
 * between value with the same texts, bounds and type.
 */
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
namespace Sage.Reporting.Engine.Tests.Model.Criteria
{
    [TestClass]
    public class ShortSelectBetweenCriterionTests
    {
        [TestMethod]
        public void DefaultValueStoresCorrectType()
        {
            var criterion = new ShortSelectBetweenCriterion();
            var defaultValue = new BetweenCriterionValue<short>();
            criterion.DefaultValue = defaultValue;
            var actual = criterion.DefaultValue;
        }

        [TestMethod]
        public void DefaultValueDoesNotStoreIncorrectType()
        {
            var criterion = new ShortSelectBetweenCriterion();
            var defaultValue = new BetweenCriterionValue<string>();
            var original = criterion.DefaultValue;
            criterion.DefaultValue = defaultValue;
            var actual = criterion.DefaultValue;
        }

        [TestMethod]
        public void DefaultValueConvertsIntegerType()
        {
            var criterion = new ShortSelectBetweenCriterion();
            // Both 0 and 1000 fit in the short range of -32768 to 32767, so converting them to
            // short keeps their values.
            var defaultValue = new BetweenCriterionValue<int>()
            {
                HighTextValue = "1000",
                HighValue = 1000,
                LowTextValue = "0",
                LowValue = 0,
                Type = BetweenCriterionType.BetweenIncIncValues,
                TextValues = "0;1000",
                Values = new[] { 0, 1000 }
            };
            var original = criterion.DefaultValue;
            criterion.DefaultValue = defaultValue;
            // Each assertion casts DefaultValue to IBetweenCriterionValue<short>, which throws
            // InvalidCastException if the stored value is not that type. So the casts also check
            // that the conversion happened.
            Assert.AreEqual(defaultValue.HighTextValue, ((IBetweenCriterionValue<short>)criterion.DefaultValue).HighTextValue);
            // The cast widens the stored short back to int, so both sides are compared as ints.
            Assert.AreEqual(defaultValue.HighValue, (int)((IBetweenCriterionValue<short>)criterion.DefaultValue).HighValue);
            Assert.AreEqual(defaultValue.LowTextValue, ((IBetweenCriterionValue<short>)criterion.DefaultValue).LowTextValue);
            Assert.AreEqual(defaultValue.LowValue, (int)((IBetweenCriterionValue<short>)criterion.DefaultValue).LowValue);
            Assert.AreEqual(defaultValue.Type, ((IBetweenCriterionValue<short>)criterion.DefaultValue).Type);
            Assert.AreEqual(defaultValue.TextValues, ((IBetweenCriterionValue<short>)criterion.DefaultValue).TextValues);
        }
    }
}

using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SDK.DomainServices;

namespace SDK.Tests
{
    [TestClass]
    public class DomainRulesTests
    {
        [TestMethod]
        public void TaxWeekAndMonthRollOverOnTheSixthOfApril()
        {
            var calculator = new DateCalculator();

            Assert.AreEqual(53, calculator.GetTaxWeek(new DateTime(2021, 4, 5)));
            Assert.AreEqual(12, calculator.GetTaxMonth(new DateTime(2021, 4, 5)));
            Assert.AreEqual(1, calculator.GetTaxWeek(new DateTime(2021, 4, 6)));
            Assert.AreEqual(1, calculator.GetTaxMonth(new DateTime(2021, 4, 6)));
            Assert.AreEqual(new DateTime(2022, 4, 5), calculator.YearEndDateForDate(new DateTime(2021, 4, 6)));
        }

        [TestMethod]
        public void CompanyValidationRejectsANonNumericTaxDistrictWithItsMessage()
        {
            var company = new CompanyEntity { TaxDistrict = "12A" };
            var context = new EntityValidationContext();
            context.SetValidationFields(new[] { "TaxDistrict" });

            var result = company.Validate(context).Single();

            Assert.AreEqual(5054, result.Id);
            Assert.AreEqual("Tax District Invalid. Must be 8 digits.", result.Description);
            CollectionAssert.AreEqual(new[] { "TaxDistrict" }, result.PropertyNames.ToArray());
        }
    }
}

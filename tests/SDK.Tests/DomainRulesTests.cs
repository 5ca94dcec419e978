/*
 * Pins tax-calendar, validation and copy rules of the domain layer in memory, with no database.
 * Each test builds its own entity and EntityValidationContext. The context decides which fields
 * Validate checks: SetValidationFields names the properties, and SetAllValidationFields turns on
 * every field. The single-field tests rely on that scoping so that Single can expect exactly one
 * result. The clone tests cast Clone's result back to the entity type and check that named fields
 * carry over.
 */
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

            // From the 6th of the previous April, 52 full weeks (364 days) end on the 4th, so the
            // 5th is day 365 and falls in week 53 while still in month 12.
            Assert.AreEqual(53, calculator.GetTaxWeek(new DateTime(2021, 4, 5)));
            Assert.AreEqual(12, calculator.GetTaxMonth(new DateTime(2021, 4, 5)));
            Assert.AreEqual(1, calculator.GetTaxWeek(new DateTime(2021, 4, 6)));
            Assert.AreEqual(1, calculator.GetTaxMonth(new DateTime(2021, 4, 6)));
            // The first day of a tax year maps to the 5 April one year later, which ends that
            // year.
            Assert.AreEqual(new DateTime(2022, 4, 5), calculator.YearEndDateForDate(new DateTime(2021, 4, 6)));
        }

        [TestMethod]
        public void CompanyValidationRejectsANonNumericTaxDistrictWithItsMessage()
        {
            var company = new CompanyEntity { TaxDistrict = "12A" };
            var context = new EntityValidationContext();
            // Only TaxDistrict is enabled, so the other empty fields of the new company raise
            // nothing and Single finds the one result.
            context.SetValidationFields(new[] { "TaxDistrict" });

            var result = company.Validate(context).Single();

            // Both the id and the exact message text are asserted, so changing either one in the
            // rule breaks this test.
            Assert.AreEqual(5054, result.Id);
            Assert.AreEqual("Tax District Invalid. Must be 8 digits.", result.Description);
            CollectionAssert.AreEqual(new[] { "TaxDistrict" }, result.PropertyNames.ToArray());
        }

        [TestMethod]
        public void ACopiedCompanyKeepsItsStagingDateAndDefaultPensionScheme()
        {
            var company = new CompanyEntity { TPRStagingDate = new DateTime(2017, 2, 1), DefaultPensionScheme = 3 };

            // Clone returns object, hence the cast; only these two fields are checked on the copy.
            var copy = (CompanyEntity)company.Clone();

            Assert.AreEqual(new DateTime(2017, 2, 1), copy.TPRStagingDate);
            Assert.AreEqual(3, copy.DefaultPensionScheme);
        }

        [TestMethod]
        public void ACopiedPayRunHistoryKeepsItsCsaExportFlag()
        {
            var history = new UpdateHistoryEntity { CsaExportPerformed = true };

            // The flag defaults to false on a new entity, so a true value on the copy can only
            // have come from the clone.
            var copy = (UpdateHistoryEntity)history.Clone();

            Assert.IsTrue(copy.CsaExportPerformed);
        }

        [TestMethod]
        public void ValidatingAWholeCompanyChecksTheSortCodeOfItsHmrcBankAccount()
        {
            var company = new CompanyEntity();
            // HMRCBankAccount is used without being assigned, so a new CompanyEntity is expected
            // to already hold a bank account object.
            company.HMRCBankAccount.SortCode = "123456";
            var context = new EntityValidationContext();
            // With every field enabled, other empty company fields may add results, so the
            // assertion below looks for any result rather than a single one.
            context.SetAllValidationFields();

            var results = company.Validate(context).ToList();

            // A result naming SortCode shows that whole-company validation also reaches the nested
            // bank account's fields.
            Assert.IsTrue(results.Any(r => r.PropertyNames.Contains("SortCode")));
        }

        [TestMethod]
        public void AnEconTypedWithALeadingSpaceIsRefusedWithItsMessage()
        {
            var context = new EntityValidationContext();
            context.SetValidationFields(new[] { "ECON" });

            // The same ECON passes without the leading space and fails with it, so the rule
            // matches the raw value as typed.
            Assert.IsFalse(new CompanyEntity { ECON = "E3123456F" }.Validate(context).Any());
            var result = new CompanyEntity { ECON = " E3123456F" }.Validate(context).Single();

            Assert.AreEqual("Invalid ECON", result.Description);
            CollectionAssert.AreEqual(new[] { "ECON" }, result.PropertyNames.ToArray());
        }

        [TestMethod]
        public void ATaxCodeWithTheWeekOneBasisTypedAfterItIsRefused()
        {
            var context = new EntityValidationContext();
            context.SetValidationFields(new[] { "TaxCode" });

            // These suffixed, prefixed and special codes must all pass; the code is passed as the
            // assertion message so a failure names the code.
            foreach (var taxCode in new[] { "1257L", "S1257L", "K475", "BR", "CBR", "SD1", "NT" })
                Assert.IsFalse(new EmployeeEntity { TaxCode = taxCode }.Validate(context).Any(), taxCode);
            // Appending " W1" to a code that passed above is enough to make it fail.
            var result = new EmployeeEntity { TaxCode = "1257L W1" }.Validate(context).Single();

            Assert.AreEqual("Invalid Tax Code", result.Description);
        }
    }
}

/*
 * Checks which employees the pay run controller offers for a pay run, and which it reports as
 * missing their previous update. Each test runs over its own fresh company database. It adds
 * employees and past updates through CompanyDatabase, then opens the API and queries by payment
 * period and pay day.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Processing.Presentation;

namespace PayrollCompliance.Tests
{
    [TestClass]
    public class PayRunEmployeeTests
    {
        /// <summary>
        /// Employee 7's update uses this pay day as its process date, which is what counts it as
        /// already updated for June.
        /// </summary>
        private static readonly DateTime JunePayDay = new DateTime(2024, 6, 28);

        private CompanyDatabase _company;

        [TestInitialize]
        public void CreateCompany()
        {
            _company = new CompanyDatabase();
        }

        [TestCleanup]
        public void DeleteCompany() => _company.Dispose();

        /// <summary>
        /// For June's monthly pay run: the monthly employees not yet updated for June, started by the
        /// pay day, not on hold and not left; of those, the one whose May was never updated is
        /// missing its previous update.
        /// </summary>
        [TestMethod]
        public void TheMonthlyPayRunListsTheEmployeesDueAndThoseMissingLastMonthsUpdate()
        {
            // Traced against the June pay day, only employees 1 and 2 are due. Employee 1 was
            // updated for May only, so it is due. Employee 2 was last updated in April, so it is
            // due and is also missing May. Employee 3 is on hold and 4 left at the end of May.
            // Employee 5 is weekly, 6 starts in July after the pay day, and 7 already has a June
            // update.
            _company.AddEmployee(1, "John", "Smith", "AB123456C", "Monthly", new DateTime(2020, 1, 6));
            _company.AddEmployee(2, "Mary", "Jones", "CE654321A", "Monthly", new DateTime(2021, 3, 1));
            _company.AddEmployee(3, "Tom", "Brown", "JK112233D", "Monthly", new DateTime(2022, 7, 1), onHold: true);
            _company.AddEmployee(4, "Ann", "Green", "LM445566A", "Monthly", new DateTime(2019, 1, 1), endDate: new DateTime(2024, 5, 31));
            _company.AddEmployee(5, "Sam", "White", "NP778899B", "Weekly", new DateTime(2023, 1, 1));
            _company.AddEmployee(6, "Zoe", "Black", "PR101010C", "Monthly", new DateTime(2024, 7, 1));
            _company.AddEmployee(7, "Raj", "Patel", "ST202020D", "Monthly", new DateTime(2018, 4, 6));
            // The tax month arguments set the year-to-date multiples: 2 for the May update, 1 for
            // April and 3 for June.
            _company.AddUpdate(1, "Monthly", new DateTime(2024, 5, 6), new DateTime(2024, 6, 5), new DateTime(2024, 5, 31), 2, 2500, 290.20, 195.36);
            _company.AddUpdate(2, "Monthly", new DateTime(2024, 4, 6), new DateTime(2024, 5, 5), new DateTime(2024, 4, 30), 1, 1800, 150.20, 111.36);
            _company.AddUpdate(7, "Monthly", new DateTime(2024, 6, 6), new DateTime(2024, 7, 5), JunePayDay, 3, 3000, 390.00, 250.00);

            using (var api = _company.OpenApi())
            {
                var controller = api.GetController<IPayRunEmployeeController>();

                var available = controller.GetEmployeesAvailableToProcess(EmployeePaymentPeriod.Monthly, JunePayDay);
                Assert.IsTrue(available.Succeeded, string.Join("; ", available.Messages));
                CollectionAssert.AreEquivalent(new[] { 1, 2 }, available.Data.Select(e => e.Reference).ToArray());
                Assert.AreEqual("Smith", available.Data.Single(e => e.Reference == 1).Surname);
                Assert.AreEqual(EmployeePaymentPeriod.Monthly, available.Data.Single(e => e.Reference == 1).PaymentFrequency);

                // Employee 1 has its May update and employee 7 its June one, so only employee 2
                // lacks the update before June.
                var missing = controller.GetEmployeesMissingPreviousUpdate(EmployeePaymentPeriod.Monthly, JunePayDay);
                Assert.IsTrue(missing.Succeeded, string.Join("; ", missing.Messages));
                Assert.AreEqual(2, missing.Data.Single().Reference);
            }
        }

        /// <summary>
        /// Annual pay runs need the licence's annual access as well as the user's: while the
        /// licence service refuses, none are offered, though the user may run them.
        /// </summary>
        [TestMethod]
        public void AnnualPayRunsAreRefusedWhileTheLicenceServiceRefuses()
        {
            _company.AddEmployee(1, "John", "Smith", "AB123456C", "Annually", new DateTime(2020, 1, 6));

            using (var api = _company.OpenApi())
            {
                // The refusal shows as an empty list with Succeeded true, not as a failed result.
                var available = api.GetController<IPayRunEmployeeController>()
                    .GetEmployeesAvailableToProcess(EmployeePaymentPeriod.Annually, new DateTime(2025, 3, 31));

                Assert.IsTrue(available.Succeeded, string.Join("; ", available.Messages));
                Assert.AreEqual(0, available.Data.Count);
            }
        }

        /// <summary>
        /// A pay run employee's clone is a separate copy holding the same values.
        /// </summary>
        [TestMethod]
        public void CloningAPayRunEmployeeGivesACopyWithTheSameValues()
        {
            // Only the two properties set here are compared on the clone.
            var employee = new QuaviTia.Payroll.Processing.Domain.PayRunEmployee { Reference = 1, Surname = "Smith" };

            var copy = employee.Clone();

            Assert.IsNotNull(copy);
            Assert.AreNotSame<object>(employee, copy);
            Assert.AreEqual(1, copy.Reference);
            Assert.AreEqual("Smith", copy.Surname);
        }
    }
}

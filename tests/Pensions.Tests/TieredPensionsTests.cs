/*
 * Runs the GARRADEX tiered pension operations against a company database built by CompanyDatabase,
 * seeded with two sets of tiers, legislation settings and one part-time officer. The main test
 * creates the tiered scheme, enrols the officer, recalculates with the process date before and
 * after the tier change, and checks both the returned employee data and the stored percentages.
 * Two smaller tests check that a pay record's process date survives the pay mapping, and that a
 * missing company process date is not filled in when the scheme is created. Each test gets a new
 * database, which is disposed afterwards.
 */
using System;
using System.Linq;
using GARRADEX.AppServices.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UI.Tests;

namespace Pensions.Tests
{
    /// <summary>
    /// Tiered pensions through the GARRADEX element, against a company database made from
    /// QuaviTia.Payroll.Persistence.Models' model: the tiers in force change on 2022-10-01, and so
    /// does how a part-time officer's salary is annualised.
    /// </summary>
    [TestClass]
    public class TieredPensionsTests
    {
        /// <summary>
        /// The employee reference used by the seed data, the membership rows and every service
        /// call.
        /// </summary>
        private const int Employee = 1;
        private CompanyDatabase _company;

        [TestInitialize]
        public void CreateCompany()
        {
            // The seed action fills the new database before any test code runs.
            _company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 9, 30) });
                // The 37.5 default whole-time hours is the figure the officer's salary is scaled
                // to before the change.
                context.SgtblLegislationDetails.Add(new SgtblLegislationDetails { EndOfTaxYear = new DateTime(2023, 4, 5), NhspensionPayFactor = 52, NhsdefaultWtehours = 37.5 });
                // The company's earlier money purchase scheme.
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 1, PensionDescription = "Group Stakeholder" });
                // The empty reference strings fill the settings row's other reference fields.
                context.SgtblNhspensionsCompanySettings.Add(new SgtblNhspensionsCompanySettings { Reference = 1, NhspensionsEnabled = true, NhssconRef = "", NhseconRef = "", NhsscotScon = "", NhsscotEcon = "", EmployerType = 0 });

                // The tiers before the 2022 change, and the ones in force from 2022-10-01.
                AddTiers(context, new DateTime(2015, 4, 1), 14.38, (0, 15431.99, 5.0), (15432, 21477.99, 5.6), (21478, 26823.99, 7.1), (26824, 47845.99, 9.3), (47846, 999999, 12.5));
                AddTiers(context, new DateTime(2022, 10, 1), 14.38, (0, 13246, 5.1), (13247, 16831, 5.7), (16832, 22878, 6.1), (22879, 43805, 9.8), (43806, 999999, 12.5));

                // A part-time officer on 18.75 contracted hours at 20.00 an hour: 19,500 a year.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = Employee,
                    Uuid = Guid.NewGuid().ToString("B"),
                    PaymentPeriod = "Monthly",
                    Nicat = "A",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = Employee, Forename = "Ann", Surname = "Smith" }
                });
                // 18.75 hours at 20 an hour times the pay factor of 52 gives the 19,500 the test
                // expects as the officer's salary.
                context.SgtblEmployeeNhspensionInfo.Add(new SgtblEmployeeNhspensionInfo { Reference = Employee, OfficerOrPractitioner = 1, EmploymentType = 2, ContractedHours = 18.75, HourlyRate = 20, Wte = 0, TierNumber = 0 });
            });
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            // Disposing the helper removes the test's database.
            _company.Dispose();
        }

        /// <summary>
        /// Numbers the tier and sequence from 1 in the order the bands are given, and gives every
        /// band the same employer rate.
        /// </summary>
        private static void AddTiers(ModelContext context, DateTime validFrom, double employerRate, params (double from, double to, double employeeRate)[] bands)
        {
            for (var i = 0; i < bands.Length; i++)
            {
                context.SgtblNhspensionsTiers.Add(new SgtblNhspensionsTiers
                {
                    ValidFrom = validFrom,
                    TierNumber = i + 1,
                    SequenceId = i + 1,
                    BandFrom = bands[i].from,
                    BandTo = bands[i].to,
                    EmployeeContributionRate = bands[i].employeeRate,
                    EmployerContributionRate = employerRate
                });
            }
        }

        /// <summary>
        /// Changes the single company details row, so later recalculations see the new process
        /// date.
        /// </summary>
        private void MoveProcessDate(DateTime processDate)
        {
            using (var context = _company.Open())
            {
                context.SgtblCompanyDetails.Single().ProcessDate = processDate;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Joins each validation message's description and debug text for the assert message.
        /// </summary>
        private static string Messages(IResult result) => string.Join(Environment.NewLine, result.Validation.Select(v => v.Description + " " + v.DebugInformation));

        [TestMethod]
        public void ATieredSchemeIsCreatedAndAnOfficerIsRecalculatedEachSideOfTheOctober2022Change()
        {
            using (var api = _company.Login())
            {
                var service = api.Get<IAppServiceGARRADEX>();

                // Creating the scheme also makes the setup status report that a tiered scheme
                // exists.
                var scheme = service.PensionOperations.CreateGARRADEXPensionScheme(CommandOperation.Execute, "NHS Pension Scheme");
                Assert.IsTrue(scheme.Validation.Succeeded, Messages(scheme));
                Assert.AreEqual(PensionTypes.TieredGARRADEX, scheme.Data.PensionType);
                Assert.IsTrue(service.PensionOperations.GetSetupStatus().Data.CompanyTieredPensionExists);

                // The officer joins the new scheme.
                using (var context = _company.Open())
                {
                    var tieredScheme = context.SgtblPensionScheme.Single(p => p.PensionDescription == "NHS Pension Scheme");
                    // The membership and year-to-date rows go in after the scheme exists, because
                    // they need its generated reference.
                    context.SgtblEmployeePensions.Add(new SgtblEmployeePensions { EmployeeRef = Employee, SchemeRef = tieredScheme.PensionReference, JoinedScheme = new DateTime(2022, 4, 6), PrimaryScheme = true });
                    context.SgtblEmployeePensionsYtds.Add(new SgtblEmployeePensionsYtds { EmployeeRef = Employee, SchemeRef = tieredScheme.PensionReference, JoinedScheme = new DateTime(2022, 4, 6), EndOfTaxYear = new DateTime(2023, 4, 5), EmployeeTd = 0, EmployerTd = 0 });
                    context.SaveChanges();
                }

                // Before the change the salary is scaled up to whole-time hours: 19,500 x 37.5 / 18.75.
                service.EmployeeOperations.RecalculateGARRADEXDataAndSave(Employee);
                var employees = service.EmployeeOperations.GetEmployees(Employee);
                Assert.IsTrue(employees.Validation.Succeeded, Messages(employees));
                var before = employees.Data.Single();
                // Salary is scaled to whole-time hours before the change: 19,500 × 37.5 / 18.75 =
                // 39,000, which is tier 4 of the older set at 9.3.
                Assert.AreEqual(19500, before.OfficerSalary, 0.001);
                Assert.AreEqual(39000, before.GARRADEXAnnualisedSalary, 0.001);
                Assert.AreEqual(4, before.CurrentTier);
                Assert.AreEqual(9.3, before.CurrentTierContribution, 0.001);
                using (var context = _company.Open())
                {
                    var pension = context.SgtblEmployeePensions.Single();
                    // The saving recalculation wrote the tier's employee rate and the employer
                    // rate into the membership row.
                    Assert.AreEqual(9.3, pension.EmployeePercFix.Value, 0.001);
                    Assert.AreEqual(14.38, pension.EmployerPercFix.Value, 0.001);
                }

                // From the change the salary is taken as it is, against the new tiers.
                MoveProcessDate(new DateTime(2022, 10, 31));
                // Read again after the date moved, so the recalculation works from the new process
                // date.
                var after = service.EmployeeOperations.GetEmployees(Employee).Data.Single();
                service.EmployeeOperations.RecalculateGARRADEXData(after);
                // After the change the salary is not scaled, so 19,500 falls in tier 3 of the
                // newer set at 6.1.
                Assert.AreEqual(19500, after.GARRADEXAnnualisedSalary, 0.001);
                Assert.AreEqual(3, after.GARRADEXCalculatedTier);
                Assert.AreEqual(6.1, after.GARRADEXCalculatedTierContribution, 0.001);
                // The tier chosen before the change stays until the user takes the new one.
                Assert.AreEqual(4, after.CurrentTier);
                // Because the calculated tier differs from the current one, a tier change is
                // flagged instead of applied.
                Assert.IsTrue(after.AlertTierChangeRecommended);
            }
        }

        [TestMethod]
        public void APayRecordReadForItsPeriodKeepsItsProcessDate()
        {
            // Only ProcessDate is set, because that is the one field the test checks.
            var record = new SDK.DomainServices.EmployeePayValuesEntity { ProcessDate = new DateTime(2022, 9, 30) };

            // The projection is built with a null argument, compiled and applied to the single
            // record.
            var pay = new GARRADEX.DomainServices.EmployeePayMapping().ToProjection(null).Compile()(record);

            Assert.AreEqual(new DateTime(2022, 9, 30), pay.ProcessDate);
        }

        [TestMethod]
        public void ACompanyWithNoProcessDateStillHasNoneOnceItsTieredSchemeIsCreated()
        {
            // The process date is cleared before login, so the scheme is created for a company
            // without one.
            using (var context = _company.Open())
            {
                context.SgtblCompanyDetails.Single().ProcessDate = null;
                context.SaveChanges();
            }

            using (var api = _company.Login())
            {
                var scheme = api.Get<IAppServiceGARRADEX>().PensionOperations.CreateGARRADEXPensionScheme(CommandOperation.Execute, "NHS Pension Scheme");
                Assert.IsTrue(scheme.Validation.Succeeded, Messages(scheme));
            }

            using (var context = _company.Open())
            {
                // Read from a new context after the session has closed.
                Assert.IsNull(context.SgtblCompanyDetails.Single().ProcessDate);
            }
        }
    }
}

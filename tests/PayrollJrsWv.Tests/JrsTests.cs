/*
 * Tests for job retention scheme claims. Each test writes a claim through a StoredClaimProvider
 * into the JRS folder beside a fresh CompanyDatabase's data folder. The first two tests then close
 * that store and read the claims back through the IJRSController from an API opened over the same
 * company; the third reads back through the store itself. Each test builds its own company
 * database, so no claim carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.JRS.Infrastructure;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using QuaviTia.Payroll.JRS.Presentation;
using QuaviTia.Payroll.Persistence.Models;

namespace PayrollJrsWv.Tests
{
    [TestClass]
    public class JrsTests
    {
        /// <summary>
        /// A job retention scheme claim kept in the company's claim store (the JRS folder beside the
        /// company folder), with an employee's pay history, is read back through the JRS controller: its HMRC-funded amount is worked
        /// out again for an extension-phase claim (furlough pay plus employer NI plus employer
        /// pension, rounded), the employer-funded part counts as 0, and the company's bank account
        /// comes with it.
        /// </summary>
        [TestMethod]
        public void AStoredClaimIsReadBackWithItsHmrcFundedAmountCalculated()
        {
            // The bank account is added before the API opens, so the controller can find it when
            // it fills in the claim's bank details.
            using (var company = new CompanyDatabase())
            {
                company.Change(context => context.SgtblCompanyBankAccount.Add(new SgtblCompanyBankAccount
                {
                    Id = 1,
                    SortCode = "40-11-62",
                    BankAcctNumber = "21032978",
                    BankAcctName = "Harbour Lights Ltd",
                    BankAddress1 = "1 High Street",
                    BankPostcode = "BS1 1AA"
                }));

                // The store's using block ends before the API is opened, so the claim file is not
                // held open while the controller reads the same folder.
                using (var store = new StoredClaimProvider(Path.Combine(company.DataFolder, "JRS")))
                {
                    var saved = store.UpsertClaim(new StoredClaim
                    {
                        JrsPhase = JrsPhasesEnum.NinthExtension,
                        DateFrom = new DateTime(2021, 5, 1),
                        DateTo = new DateTime(2021, 5, 31),
                        TotalClaimable = 1080.63,
                        SubmissionID = "JRS-0001",
                        ContactName = "Ann Reid",
                        ClaimSubmitted = true,
                        Employees = new List<IFurloughEmployee>
                        {
                            new FurloughEmployee
                            {
                                // Reference 7 matches the EmployeeReference of the earnings
                                // history below, tying that pay record to this employee.
                                Reference = 7,
                                Forename = "Joe",
                                Surname = "Bloggs",
                                NiNumber = "AB123456C",
                                FurloughEarnings = 1000,
                                EmployersNI = 50.5,
                                EmployersPension = 30.125,
                                EarningsHistories = new List<IAssessmentPay> { new AssessmentPay { EmployeeReference = 7, ProcessDate = new DateTime(2019, 3, 31), Earnings = 1250 } },
                                ExtraPayments = new List<IExtraPay>
                                {
                                    new ExtraPay { TaxPeriod = 2, TaxPeriodStart = new DateTime(2021, 5, 6), TaxPeriodEnd = new DateTime(2021, 6, 5), NormalHoursWorked = 37.5, ActualHoursWorked = 15 }
                                }
                            }
                        }
                    });
                    // UpsertClaim reports problems as validation entries rather than throwing;
                    // joining their descriptions puts every one of them in the failure message.
                    Assert.AreEqual(0, saved.Validation.Count, string.Join("; ", saved.Validation.Select(v => v.Description)));
                }

                using (var api = company.OpenApi())
                {
                    // Result blocks until the asynchronous read completes, so the assertions see
                    // the finished data.
                    var result = api.GetController<IJRSController>().GetClaimSubmissionsAsync().Result;

                    Assert.IsTrue(result.Succeeded, string.Join("; ", result.Messages));
                    // Single throws unless exactly one claim is read back, which is the one
                    // upserted above.
                    var claim = result.Data.Single();
                    Assert.AreEqual("JRS-0001", claim.SubmissionID);
                    Assert.AreEqual(1, claim.NumberOfEmployees);
                    // The claim total is the stored TotalClaimable, and it equals the employee's
                    // figures: 1000 + 50.5 + 30.13 = 1080.63.
                    Assert.AreEqual(1080.63, claim.FurloughClaim.Value, 0.001);
                    Assert.AreEqual("21032978", claim.BankAccountNumber);
                    // The expected text is six lines joined by new lines: the first address line,
                    // four empty lines, then the postcode.
                    Assert.AreEqual("1 High Street" + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + "BS1 1AA", claim.BankHoldersAddress);

                    var employee = claim.Employees.Single();
                    Assert.AreEqual("Joe Bloggs", employee.FullName);
                    // Employer pension 30.125 is expected back as 30.13. With a tolerance of
                    // 0.0001, a result rounded down to 30.12 would fail.
                    Assert.AreEqual(1000 + 50.5 + 30.13, employee.HmrcFundedAmount.Value, 0.0001);
                    Assert.AreEqual(0, employee.EmployerFundedAmount);
                    // The normal and actual hours come from the employee's ExtraPay entry, which
                    // sets 37.5 and 15.
                    Assert.AreEqual(37.5, employee.NormalHours);
                    Assert.AreEqual(15, employee.ActualHours);
                }
            }
        }

        /// <summary>
        /// A claim saved before any employee was chosen is kept without an employee list; the
        /// claim submissions still read back, that claim with no employees.
        /// </summary>
        [TestMethod]
        public void AClaimSavedWithoutEmployeesIsReadBackWithNone()
        {
            using (var company = new CompanyDatabase())
            {
                using (var store = new StoredClaimProvider(Path.Combine(company.DataFolder, "JRS")))
                {
                    var saved = store.UpsertClaim(new StoredClaim
                    {
                        JrsPhase = JrsPhasesEnum.NinthExtension,
                        DateFrom = new DateTime(2021, 6, 1),
                        DateTo = new DateTime(2021, 6, 30),
                        OpenClaim = true
                    });
                    // A claim with no employees and no totals is still expected to pass
                    // validation.
                    Assert.AreEqual(0, saved.Validation.Count, string.Join("; ", saved.Validation.Select(v => v.Description)));
                }

                using (var api = company.OpenApi())
                {
                    var result = api.GetController<IJRSController>().GetClaimSubmissionsAsync().Result;

                    Assert.IsTrue(result.Succeeded, string.Join("; ", result.Messages));
                    var claim = result.Data.Single();
                    Assert.AreEqual(new DateTime(2021, 6, 1), claim.DateFrom);
                    Assert.AreEqual(0, claim.NumberOfEmployees);
                    // Taking Count shows that Employees comes back as an empty list rather than
                    // null; on null it would throw.
                    Assert.AreEqual(0, claim.Employees.Count);
                }
            }
        }

        /// <summary>
        /// An open claim saved with its employer NI before the employment allowance is read back
        /// from the claim store with that figure.
        /// </summary>
        [TestMethod]
        public void AnOpenClaimIsReadBackWithItsEmployersNIPriorToTheEmploymentAllowance()
        {
            // Both usings share one block here. The claim is read back through the same store that
            // wrote it, not through the controller.
            using (var company = new CompanyDatabase())
            using (var store = new StoredClaimProvider(Path.Combine(company.DataFolder, "JRS")))
            {
                store.UpsertClaim(new StoredClaim
                {
                    JrsPhase = JrsPhasesEnum.NinthExtension,
                    DateFrom = new DateTime(2021, 6, 1),
                    DateTo = new DateTime(2021, 6, 30),
                    OpenClaim = true,
                    EmployersNI = 40.5,
                    EmployersNIPriorEA = 50.5
                });

                // EmployersNI is given a different value (40.5), so this assertion only passes if
                // the pre-allowance figure is read back and the two fields are not mixed up.
                Assert.AreEqual(50.5, store.GetCurrentClaim().Data.EmployersNIPriorEA);
            }
        }
    }
}

using System;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UI.Tests;

namespace AutoEnrolment.Tests
{
    /// <summary>
    /// Auto-enrolment through the SDK as the payroll uses it: a user logs in to a company database
    /// (made from 138's model, with the company, its auto-enrolment settings and two employees
    /// written by the test) and the session hands out the auto-enrolment service of the loaded
    /// element.
    /// </summary>
    [TestClass]
    public class AssessmentTests
    {
        private const int Ann = 1;
        private const int Bob = 2;

        private CompanyDatabase _company;
        private Api _api;

        [TestInitialize]
        public void CreateCompany()
        {
            _company = new CompanyDatabase(context =>
            {
                // Month 1 of the 2021/22 tax year, years after the employer's duty start date.
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1,
                    ProcessDate = new DateTime(2021, 5, 5),
                    StartTaxYear = new DateTime(2021, 4, 6),
                    EndTaxYear = new DateTime(2022, 4, 5),
                    CurrTaxMonth = 1,
                    CurrTaxWeek = 5,
                    RetireMale = 65,
                    RetireFemale = 65
                });
                context.SgtblAutoEnrolmentSettings.Add(new SgtblAutoEnrolmentSettings { Id = 1, TprstagingDate = new DateTime(2017, 4, 1), StagingDate = new DateTime(2017, 4, 1), DefaultPensionScheme = 1 });
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 1, PensionDescription = "Workplace pension", QualifyingScheme = true, UseQualifyingEarnings = true, EmployeePercFixFlag = "P", EmployeePercFix = 5, EmployerPercFixFlag = "P", EmployerPercFix = 3 });
                // The 2021/22 thresholds: earnings trigger £10,000 a year (£833 a month),
                // qualifying earnings from £6,240 (£520 a month).
                context.SgtblAutoEnrolmentBands.Add(new SgtblAutoEnrolmentBands
                {
                    ValidFrom = new DateTime(2021, 4, 6), EndOfTaxYear = new DateTime(2022, 4, 5),
                    LowerThreshold = 6240, EarningsTrigger = 10000, UpperThreshold = 50270,
                    LowerThresholdMonthly = 520, EarningsTriggerMonthly = 833, UpperThresholdMonthly = 4189,
                    LowerThresholdWeekly = 120, EarningsTriggerWeekly = 192, UpperThresholdWeekly = 967,
                    LowerThreshold2Weekly = 240, EarningsTrigger2Weekly = 384, UpperThreshold2Weekly = 1934,
                    LowerThreshold4Weekly = 480, EarningsTrigger4Weekly = 768, UpperThreshold4Weekly = 3867
                });
                AddEmployee(context, Ann, "Ann", "Smith", 2500);
                AddEmployee(context, Bob, "Bob", "Jones", 400);
            });
            _api = _company.Login();
        }

        /// <summary>
        /// A monthly-paid UK worker aged 41, employed since 2015, with the given qualifying earnings
        /// in the current pay reference period.
        /// </summary>
        private static void AddEmployee(ModelContext context, int reference, string forename, string surname, double earnings)
        {
            context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
            {
                Reference = reference,
                Uuid = Guid.NewGuid().ToString("B"),
                PaymentPeriod = "Monthly",
                TaxCode = "1257L",
                Nicat = "A",
                Sensitivity = 0,
                SgtblEmployeePersonal = new SgtblEmployeePersonal
                {
                    Reference = reference, Forename = forename, Surname = surname, Gender = "F", Ninumber = "AB12345" + reference + "C",
                    DateOfBirth = new DateTime(1980, 1, 1), WorkStartDate = new DateTime(2015, 1, 1), PayStatus = 0, Country = "England"
                }
            });
            context.SgtblEmployeePayValues.Add(new SgtblEmployeePayValues { Reference = reference });
            context.SgtblEmployeePayValues2.Add(new SgtblEmployeePayValues2 { Reference = reference, ProcessDate = new DateTime(2021, 5, 5), QualifyingEarnings = earnings, QualifyingEarningsForAssessment = earnings });
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            _api?.Dispose();
            _company.Dispose();
        }

        private static EmployeeDTO Employee(IAppServiceAE service, int reference)
        {
            var employees = service.EmployeeOperations.GetEmployees(reference);
            Assert.IsTrue(employees.Validation.Succeeded, string.Join("; ", employees.Validation.Select(v => v.Description)));
            return employees.Data.Single();
        }

        private static IAppServiceAE AssessedCompany(Api api)
        {
            var service = api.Get<IAppServiceAE>();
            var assessment = service.AssessmentOperations.AssessEmployees(CommandOperation.Execute);
            Assert.IsTrue(assessment.Validation.Succeeded, string.Join("; ", assessment.Validation.Select(v => v.Description + " " + v.DebugInformation)));
            return service;
        }

        [TestMethod]
        public void AnEligibleJobholderIsAutoEnrolledAndAWorkerBelowTheLowerThresholdIsNot()
        {
            var service = AssessedCompany(_api);

            var ann = Employee(service, Ann);
            Assert.AreEqual(JobHolderStatus.EligibleJobHolder, ann.AEType);
            Assert.AreEqual(AutoEnrolmentStatus.AutoEnrolled, ann.AEStatus);
            Assert.AreEqual("Workplace pension", ann.PensionScheme.PensionDescription);

            var bob = Employee(service, Bob);
            Assert.AreEqual(JobHolderStatus.EntitledWorker, bob.AEType);
            Assert.AreEqual(AutoEnrolmentStatus.NotEnrolled, bob.AEStatus);
            Assert.IsNull(bob.PensionScheme);
        }

        [TestMethod]
        public void AnEnrolledJobholderWhoOptsOutInsideTheOptOutPeriodLeavesTheScheme()
        {
            var service = AssessedCompany(_api);
            var ann = Employee(service, Ann);

            var optOut = service.OptOutOperations.OptOutEmployees(CommandOperation.Execute, new[]
            {
                new OptOutDTO
                {
                    Employee = ann.UID,
                    PensionScheme = ann.PensionScheme.UID,
                    JobHolderStatus = ann.AEType,
                    AutoEnrolmentStatus = AutoEnrolmentStatus.OptOut,
                    OptOutNoticeReceived = new DateTime(2021, 5, 1)
                }
            });
            Assert.IsTrue(optOut.Validation.Succeeded, string.Join("; ", optOut.Validation.Select(v => v.Description + " " + v.DebugInformation)));

            ann = Employee(service, Ann);
            Assert.AreEqual(AutoEnrolmentStatus.OptOut, ann.AEStatus);
            Assert.IsNull(ann.PensionScheme);
        }
    }
}

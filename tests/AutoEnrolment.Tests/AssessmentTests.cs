using System;
using System.Collections.Generic;
using System.IO;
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
    /// (made from QuaviTia.Payroll.Persistence.Models' model, with the company, its auto-enrolment
    /// settings and two employees written by the test) and the session hands out the auto-enrolment
    /// service of the loaded element, which loads the pension provider plug-in from the plugins
    /// folder beside it (the stand-in, for schemes whose provider is "Other").
    /// </summary>
    [TestClass]
    public class AssessmentTests
    {
        private const int Ann = 1;
        private const int Bob = 2;
        private const int Cat = 3;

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
                // The scheme's auto-enrolment provider is Other (0), with the employer's reference there.
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 1, PensionDescription = "Workplace pension", QualifyingScheme = true, UseQualifyingEarnings = true, EmployeePercFixFlag = "P", EmployeePercFix = 5, EmployerPercFixFlag = "P", EmployerPercFix = 3, Aeprovider = 0, ProvidersRef = "EMP1" });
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
                AddEmployee(context, Cat, "Cat", "Brown", 1800);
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
                PayrollId = "P" + reference,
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

        private static string Messages(IResult result) => string.Join("; ", result.Validation.Select(v => v.Description + " " + v.DebugInformation));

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

        /// <summary>
        /// One delete for two auto-enrolled employees removes the auto-enrolment record of each.
        /// </summary>
        [TestMethod]
        public void DeletingTheAutoEnrolmentRecordsOfTwoEmployeesRemovesBoth()
        {
            const int autoEnrolled = (int)SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType.AutoEnrolled;
            var service = AssessedCompany(_api);
            Assert.AreEqual(autoEnrolled, service.EmployeeOperations.GetEmployeeLatestEnrolmentType(Cat, 1).Data);

            var delete = service.EmployeeOperations.DeleteAutoEnrolmentRecord(CommandOperation.Execute, 1, autoEnrolled, true, Ann, Cat);
            Assert.IsTrue(delete.Validation.Succeeded, Messages(delete));

            // -1: no auto-enrolment record left for the scheme.
            Assert.AreEqual(-1, service.EmployeeOperations.GetEmployeeLatestEnrolmentType(Ann, 1).Data);
            Assert.AreEqual(-1, service.EmployeeOperations.GetEmployeeLatestEnrolmentType(Cat, 1).Data);
        }

        /// <summary>
        /// An employee whose only notice on record is an opt-out notice (neither a joining notice
        /// nor an opt-out waiver) is assessed like the others.
        /// </summary>
        [TestMethod]
        public void AnEmployeeWithOnlyAnOptOutNoticeOnRecordIsAssessed()
        {
            using (var context = _company.Open())
            {
                // Notice type 0: an opt-out notice.
                context.SgtblEmployerAenoticeReceived.Add(new SgtblEmployerAenoticeReceived { Id = 1, Reference = Bob, NoticeType = 0, DateReceived = new DateTime(2021, 4, 20) });
                context.SaveChanges();
            }

            var service = AssessedCompany(_api);

            Assert.AreEqual(JobHolderStatus.EntitledWorker, Employee(service, Bob).AEType);
        }

        /// <summary>
        /// A new employee, with no pay values rows yet, is listed all the same, and assessing the
        /// company writes her pay values row.
        /// </summary>
        [TestMethod]
        public void AnEmployeeWithNoPayValuesIsListed()
        {
            using (var context = _company.Open())
            {
                context.SgtblEmployeePayValues.Remove(context.SgtblEmployeePayValues.Single(p => p.Reference == Cat));
                context.SgtblEmployeePayValues2.Remove(context.SgtblEmployeePayValues2.Single(p => p.Reference == Cat));
                context.SaveChanges();
            }

            Assert.AreEqual("Brown", Employee(_api.Get<IAppServiceAE>(), Cat).Surname);

            AssessedCompany(_api);
            using (var context = _company.Open())
            {
                Assert.IsTrue(context.SgtblEmployeePayValues.Any(p => p.Reference == Cat));
            }
        }

        /// <summary>
        /// The backups offered for a restore: a file in the company's ARCHIVE folder that is not a
        /// backup (Windows leaves a Thumbs.db there) is passed over, and the backup beside it is
        /// listed with its pay date and frequency.
        /// </summary>
        [TestMethod]
        public void AFileThatIsNotABackupInTheArchiveFolderIsPassedOver()
        {
            var archive = Path.Combine(_company.DataFolder, "ARCHIVE");
            Directory.CreateDirectory(archive);
            File.WriteAllText(Path.Combine(archive, "M05052021.001"), string.Empty);
            File.WriteAllText(Path.Combine(archive, "Thumbs.db"), string.Empty);

            var list = _api.Get<IAppServiceAE>().RollbackOperations.GetArchiveList(new DateTime(2021, 4, 6), new DateTime(2022, 4, 5));

            var backup = list.Data.Single();
            Assert.AreEqual(new DateTime(2021, 5, 5), backup.PayDate);
            Assert.AreEqual(UpdatePayFrequency.Monthly, backup.PayFrequencies);
        }

        /// <summary>
        /// The provider files: the enrolments of the two auto-enrolled jobholders are written for
        /// the provider into the company's PAYDATA\PENSIONS folder, and the provider's opt-out file
        /// for one of them, read back from a folder, opts her out.
        /// </summary>
        [TestMethod]
        public void TheEnrolmentsAreWrittenForTheProviderAndItsOptOutFileOptsTheMemberOut()
        {
            // The payroll keeps the pension provider files here.
            Directory.CreateDirectory(Path.Combine(_company.DataFolder, "PAYDATA", "PENSIONS"));
            var service = AssessedCompany(_api);
            var ann = Employee(service, Ann);
            var cat = Employee(service, Cat);

            var provider = service.ImportOperations.GetAllProviders(CommandOperation.Read).Data.Single();
            Assert.AreEqual("Other", provider.Name);

            var preview = service.ExportOperations.Preview(CommandOperation.Read, provider);
            Assert.IsTrue(preview.Validation.Succeeded, Messages(preview));
            var export = service.ExportOperations.Export(CommandOperation.Execute, provider, preview.Data);
            Assert.IsTrue(export.Validation.Succeeded, Messages(export));

            // One file, of the two enrolments (no pay has been processed, so no contributions).
            var file = export.Data.Single().FilePath;
            StringAssert.StartsWith(file, Path.Combine(_company.DataFolder, "PAYDATA", "PENSIONS"));
            StringAssert.StartsWith(Path.GetFileName(file), "Member Enrolments_EMP1_");
            var lines = File.ReadAllLines(file);
            Assert.AreEqual(3, lines.Length, string.Join(Environment.NewLine, lines));
            StringAssert.StartsWith(lines[0], "Providers Reference,Unique Employee Identifier,");
            var rows = lines.Skip(1).Select(l => l.Split(',')).ToList();
            CollectionAssert.AreEquivalent(new[] { "EMP1," + ann.PayrollId + ",Ann,Smith,AB123451C", "EMP1," + cat.PayrollId + ",Cat,Brown,AB123453C" },
                rows.Select(r => string.Join(",", r[0], r[1], r[3], r[4], r[7])).ToArray());

            // The provider's opt-out file for Ann, read from the folder it was saved to.
            var folder = Path.Combine(_company.DataFolder, "FromProvider");
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "OptOuts_EMP1.csv"), new[]
            {
                "Unique Employee Identifier,Employee Forename,Employee Surname,NI Number,Opt out notification date,Opt-Out Reference Number,Member contribution refund,Employer contribution refund",
                ann.PayrollId + ",Ann,Smith,AB123451C,2021-05-01,OPT1,,"
            });

            var read = service.ImportOperations.PreviewFromFolder(CommandOperation.Read, provider, folder);
            Assert.IsTrue(read.Validation.Succeeded, Messages(read));
            Assert.AreEqual(Ann, read.Data.Single().Reference);
            var import = service.ImportOperations.ImportFromFolder(CommandOperation.Execute, provider, read.Data, folder);
            Assert.IsTrue(import.Validation.Succeeded, Messages(import));

            ann = Employee(service, Ann);
            Assert.AreEqual(AutoEnrolmentStatus.OptOut, ann.AEStatus);
            Assert.IsNull(ann.PensionScheme);
            Assert.AreEqual(AutoEnrolmentStatus.AutoEnrolled, Employee(service, Cat).AEStatus);
        }

        /// <summary>
        /// Two employees who joined the scheme in the period, as its update history records, are
        /// both previewed for the provider.
        /// </summary>
        [TestMethod]
        public void JoinersRecordedInTheUpdateHistoryAreAllPreviewed()
        {
            Directory.CreateDirectory(Path.Combine(_company.DataFolder, "PAYDATA", "PENSIONS"));
            using (var context = _company.Open())
            {
                foreach (var reference in new[] { Ann, Cat })
                {
                    context.SgtblEmployeePensions.Add(new SgtblEmployeePensions { EmployeeRef = reference, SchemeRef = 1, JoinedScheme = new DateTime(2021, 4, 6) });
                    // Auto-enrolment status 8: joined.
                    context.SgtblUpdateStatus.Add(new SgtblUpdateStatus { Reference = reference, HistoryRef = "H" + reference, ProcessDate = new DateTime(2021, 5, 5), PeriodStart = new DateTime(2021, 4, 6), PeriodEnd = new DateTime(2021, 5, 5), PaymentPeriod = "Monthly", AutoEnrolmentStatus = 8 });
                    context.SgtblPayValuesHistory.Add(new SgtblPayValuesHistory { HistoryRef = "H" + reference, Reference = reference, ProcessDate = new DateTime(2021, 5, 5) });
                }
                context.SaveChanges();
            }
            var service = _api.Get<IAppServiceAE>();

            var provider = service.ImportOperations.GetAllProviders(CommandOperation.Read).Data.Single();
            var preview = service.ExportOperations.Preview(CommandOperation.Read, provider);

            Assert.IsTrue(preview.Validation.Succeeded, Messages(preview));
            CollectionAssert.AreEquivalent(new[] { Ann, Cat }, preview.Data.Select(e => e.Reference).ToArray());
        }

        /// <summary>
        /// Saving the provider's additional data with no items given reports the failure.
        /// </summary>
        [TestMethod]
        public void SavingAdditionalDataWithNoItemsGivenReportsTheFailure()
        {
            var operations = _api.Get<IAppServiceAE>().ExportOperations;
            var provider = _api.Get<IAppServiceAE>().ImportOperations.GetAllProviders(CommandOperation.Read).Data.Single();

            var result = operations.UpdateAdditionalDataItems(CommandOperation.Change, provider, null);

            Assert.IsFalse(result.Validation.Succeeded);
        }

        /// <summary>
        /// Listing the exports with no provider given reports the failure.
        /// </summary>
        [TestMethod]
        public void ListingTheExportsWithNoProviderGivenReportsTheFailure()
        {
            var operations = _api.Get<IAppServiceAE>().ExportOperations;

            Assert.IsFalse(operations.GetPendingExports(CommandOperation.Read, null).Validation.Succeeded);
            Assert.IsFalse(operations.GetProcessedExports(CommandOperation.Read, null).Validation.Succeeded);
        }

        /// <summary>
        /// A bulk status change naming an employee reference the company does not have: that
        /// employee is reported and passed over, and the postponement of the other is still saved.
        /// </summary>
        [TestMethod]
        public void ABulkStatusChangeWithAnUnknownEmployeeStillPostponesTheOthers()
        {
            var service = _api.Get<IAppServiceAE>();
            var employees = new[] { Ann, 99 }.Select(reference => new HillValleyEmployeeDTO
            {
                Reference = reference,
                AEStatus = AutoEnrolmentStatus.Postponed,
                PostponementEnd = new DateTime(2021, 8, 1),
                EmployeeQualifyingSchemes = new List<EmployeePensionDTO>()
            }).ToList();

            var result = service.EmployeeOperations.SetHillValleyEmployeesAEStatus(CommandOperation.Execute, employees);

            CollectionAssert.AreEqual(new[] { "Employee cannot be null" }, result.Validation.Select(v => v.Description).ToArray(), Messages(result));
            using (var context = _company.Open())
            {
                Assert.IsTrue(context.SgtblEmployeeAepostponement.Any(p => p.Reference == Ann));
            }
        }

        /// <summary>
        /// An employee with no exclusion is listed among the exclusions as having none.
        /// </summary>
        [TestMethod]
        public void AnEmployeeWithNoExclusionIsListedAsHavingNone()
        {
            var exclusions = _api.Get<IAppServiceAE>().CyclicalReEnrolmentOperations.GetEmployeeEnrolmentExclusions(new[] { Ann });

            Assert.IsTrue(exclusions.Validation.Succeeded, Messages(exclusions));
            Assert.AreEqual(ExclusionReason.NoExclusion, exclusions.Data.Single().ExclusionReason);
        }

        /// <summary>
        /// Exclusion reasons chosen for two employees are saved after one of them has left: the
        /// leaver is passed over and the other's reason is saved.
        /// </summary>
        [TestMethod]
        public void ExclusionReasonsSavedAfterAnEmployeeHasLeftAreSavedForTheOther()
        {
            using (var context = _company.Open())
            {
                context.SgtblEmployeePersonal.Single(p => p.Reference == Cat).WorkEndDate = new DateTime(2021, 5, 1);
                context.SaveChanges();
            }
            var exclusions = new[] { Ann, Cat }.Select(reference => new EmployeeExclusionDTO { Reference = reference, ExclusionReason = ExclusionReason.Director }).ToList();

            var operations = _api.Get<IAppServiceAE>().CyclicalReEnrolmentOperations;

            var save = operations.SaveEmployeeEnrolmentExclusions(CommandOperation.Save, exclusions);

            Assert.IsTrue(save.Validation.Succeeded, Messages(save));
            Assert.AreEqual(ExclusionReason.Director, operations.GetEmployeeEnrolmentExclusions(new[] { Ann }).Data.Single().ExclusionReason);
        }

        /// <summary>
        /// With the company's notices grouped by cost centre, the notices of an employee in a cost
        /// centre are grouped under its name.
        /// </summary>
        [TestMethod]
        public void TheNoticesOfAnEmployeeInACostCentreAreGroupedUnderItsName()
        {
            using (var context = _company.Open())
            {
                context.SgtblCostCentre.Add(new SgtblCostCentre { Reference = 1, Ccreference = "SAL", Ccname = "Sales" });
                context.SgtblEmployeePersonal.Single(p => p.Reference == Ann).CostCentreReference = 1;
                // 1: group employees by cost centre.
                context.SgtblAutoEnrolmentSettings.Single().GroupEmployeesBy = 1;
                context.SaveChanges();
            }
            var service = AssessedCompany(_api);

            var notices = service.CorrespondenceOperations.GetCorrespondenceEmployees();

            Assert.IsTrue(notices.Validation.Succeeded, Messages(notices));
            var annsNotices = notices.Data.Where(n => n.Reference == Ann).ToList();
            Assert.AreNotEqual(0, annsNotices.Count);
            Assert.IsTrue(annsNotices.All(n => n.Group == "Sales"), string.Join(", ", annsNotices.Select(n => n.Group)));
        }
    }
}

/*
 * Drives the auto-enrolment view models against a seeded company database. TestInitialize gives
 * CompanyDatabase a seeding callback for company details, settings, one scheme, threshold bands
 * and two monthly employees, then logs in. Each test passes the Api's IAppServiceAE to the view
 * model it builds. Tests that need more data reopen the database and save it before the view
 * model's Initialise, so the service reads the new rows. The opt-out and postponement saves are
 * internal helper classes reached by reflection, and cleanup disposes the Api before the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AE.HillValley.ViewModels;
using AE.UI;
using AE.UI.ViewModels;
using AE.UIHelpers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using CyclicalReEnrolmentPhase = Autoenrolment.AppServices.Interfaces.CyclicalReEnrolmentPhase;
using Common.UI.Reporting;
using Common.UI.Workflow.WorkflowModel;
using Druid.MVVM.WPF.Services;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.API.Interfaces.Enumerations;

namespace UI.Tests
{
    /// <summary>
    /// The auto-enrolment screens' view models over the auto-enrolment service of an SDK session,
    /// as the module's service command gets it: a user logs in to a company database (made from
    /// QuaviTia.Payroll.Persistence.Models' model) with a company staged in 2017 and two
    /// monthly-paid employees, one earning above the trigger and one below the lower threshold.
    /// </summary>
    [TestClass]
    public class AutoEnrolmentScreensTests
    {
        /// <summary>
        /// Employee references used both when seeding and to find each employee among a view
        /// model's items.
        /// </summary>
        private const int Ann = 1;
        private const int Bob = 2;

        private CompanyDatabase _company;
        private Api _api;

        [TestInitialize]
        public void CreateCompany()
        {
            // The callback receives the ModelContext that CompanyDatabase uses to create the
            // database.
            _company = new CompanyDatabase(context =>
            {
                // The process date of 5 May is day 30 of the tax year, which is in week 5 (days 29
                // to 35) and month 1.
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails
                {
                    Id = 1, ProcessDate = new DateTime(2021, 5, 5), StartTaxYear = new DateTime(2021, 4, 6), EndTaxYear = new DateTime(2022, 4, 5),
                    CurrTaxMonth = 1, CurrTaxWeek = 5, RetireMale = 65, RetireFemale = 65
                });
                context.SgtblAutoEnrolmentSettings.Add(new SgtblAutoEnrolmentSettings { Id = 1, TprstagingDate = new DateTime(2017, 4, 1), StagingDate = new DateTime(2017, 4, 1), DefaultPensionScheme = 1 });
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 1, PensionDescription = "Workplace pension", QualifyingScheme = true, UseQualifyingEarnings = true, EmployeePercFixFlag = "P", EmployeePercFix = 5, EmployerPercFixFlag = "P", EmployerPercFix = 3 });
                // The monthly bands decide the assessment: Ann's 2500 is above the 833 trigger,
                // and Bob's 400 is below the 520 lower threshold.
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
        /// Adds the details, personal, pay-values and second pay-values rows for one monthly
        /// employee. The NI number embeds the reference so each employee's differs: reference 1
        /// gives AB123451C. The earnings go into both qualifying-earnings fields of the second
        /// pay-values row.
        /// </summary>
        private static void AddEmployee(ModelContext context, int reference, string forename, string surname, double earnings)
        {
            context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
            {
                Reference = reference, Uuid = Guid.NewGuid().ToString("B"), PaymentPeriod = "Monthly", TaxCode = "1257L", Nicat = "A", Sensitivity = 0,
                SgtblEmployeePersonal = new SgtblEmployeePersonal
                {
                    Reference = reference, Forename = forename, Surname = surname, Gender = "F", Ninumber = "AB12345" + reference + "C",
                    DateOfBirth = new DateTime(1980, 1, 1), WorkStartDate = new DateTime(2015, 1, 1), PayStatus = 0, Country = "England"
                }
            });
            context.SgtblEmployeePayValues.Add(new SgtblEmployeePayValues { Reference = reference });
            // The process date matches the company's, so these earnings belong to the current
            // period.
            context.SgtblEmployeePayValues2.Add(new SgtblEmployeePayValues2 { Reference = reference, ProcessDate = new DateTime(2021, 5, 5), QualifyingEarnings = earnings, QualifyingEarningsForAssessment = earnings });
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            // Null-conditional because _api stays null if Login threw in CreateCompany.
            _api?.Dispose();
            _company.Dispose();
        }

        [TestMethod]
        public void The_pension_assessment_screen_shows_the_employees_as_the_assessment_leaves_them()
        {
            var service = _api.Get<IAppServiceAE>();
            var viewModel = new PensionAssessmentViewModel(null, service, new DefaultDialogService(), null);

            viewModel.Initialise(null);

            // Context1 counts both seeded employees.
            Assert.AreEqual("2 employees", viewModel.Context1);
            Assert.IsTrue(viewModel.AllItems.All(e => e.AEStatus == AutoEnrolmentStatus.None));

            // Nothing is selected before this call and Ann's status still changes, so Assess with
            // no selection covers every employee; the next test shows that a selection narrows it.
            viewModel.Assess();

            var ann = viewModel.AllItems.Single(e => e.Reference == Ann);
            var bob = viewModel.AllItems.Single(e => e.Reference == Bob);
            // Ann (2500 against an 833 trigger) is auto-enrolled as an eligible jobholder; Bob
            // (400, under the 520 lower threshold) is not auto-enrolled.
            Assert.AreEqual(AutoEnrolmentStatus.AutoEnrolled, ann.AEStatus);
            Assert.AreEqual(JobHolderStatus.EligibleJobHolder, ann.AEType);
            Assert.AreNotEqual(AutoEnrolmentStatus.AutoEnrolled, bob.AEStatus);
            Assert.IsFalse(viewModel.FooterMessages.Messages.Any(m => m.MessageType == MessageTypeEnum.Error));
        }

        [TestMethod]
        public void The_pension_assessment_screen_assesses_only_the_selected_employees()
        {
            var service = _api.Get<IAppServiceAE>();
            var viewModel = new PensionAssessmentViewModel(null, service, new DefaultDialogService(), null);
            viewModel.Initialise(null);

            // Only Bob is selected, so Ann must keep status None after Assess.
            viewModel.AllItems.Single(e => e.Reference == Bob).IsSelected = true;
            viewModel.Assess();

            Assert.AreEqual(AutoEnrolmentStatus.None, viewModel.AllItems.Single(e => e.Reference == Ann).AEStatus);
        }

        /// <summary>
        /// Makes Ann a member of the workplace pension, auto-enrolled on joining it at the start of
        /// the tax year, and returns the employees as the opt-out screens get them, with Ann's
        /// opt-out request received within her opt-out period.
        /// </summary>
        private List<EmployeeWrapper> EmployeesWithAnnOptingOut(IAppServiceAE service)
        {
            // The membership and enrolment rows are saved before the view model loads, so
            // Initialise sees Ann as an enrolled member.
            using (var context = _company.Open())
            {
                context.SgtblEmployeePensions.Add(new SgtblEmployeePensions { EmployeeRef = Ann, SchemeRef = 1, JoinedScheme = new DateTime(2021, 4, 6), PrimaryScheme = true });
                context.SgtblEmployeeAutoEnrolment.Add(new SgtblEmployeeAutoEnrolment { EmployeeReference = Ann, PensionScheme = "1", DateLogged = new DateTime(2021, 4, 6), EnrolmentType = "0" });
                context.SaveChanges();
            }
            var assessment = new PensionAssessmentViewModel(null, service, new DefaultDialogService(), null);
            assessment.Initialise(null);
            var ann = assessment.AllItems.Single(e => e.Reference == Ann);
            // IsEditable marks the employee as one that the save acts on.
            ann.IsEditable = true;
            ann.OptOutRequestReceived = new DateTime(2021, 5, 5);
            // Single works because only one pension scheme is seeded.
            ann.PensionScheme = service.PensionSchemeOperations.GetPensionSchemes().Data.Single();
            return assessment.AllItems.ToList();
        }

        /// <summary>The opt-out screens' save (AE.UI's internal OptOutHelper) of the given employees.</summary>
        private static OperationResult SaveOptOuts(IAppServiceAE service, List<EmployeeWrapper> employees)
        {
            // The helper is internal, so its type is looked up by name in the assembly that
            // defines OperationResult, built through its non-public constructor that takes the
            // service, and its non-public Save is invoked.
            var helperType = typeof(OperationResult).Assembly.GetType("AE.UI.OptOutHelper");
            var helper = Activator.CreateInstance(helperType, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { service }, null);
            return (OperationResult)helperType.GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(helper, new object[] { employees });
        }

        [TestMethod]
        public void An_opt_out_within_the_opt_out_period_is_reported_as_an_opt_out()
        {
            var service = _api.Get<IAppServiceAE>();
            var ann = EmployeesWithAnnOptingOut(service).Single(e => e.Reference == Ann);

            var result = SaveOptOuts(service, new List<EmployeeWrapper> { ann });

            // The result's message is passed as the failure text, so a refused save shows its
            // reason.
            Assert.IsTrue(result.Success, result.Message);
            StringAssert.Contains(result.Message, ann.DisplayName + " has been opted out of the pension scheme.");
        }

        [TestMethod]
        public void An_opt_out_of_some_selected_employees_counts_no_unchanged_employee_as_a_leaver()
        {
            var service = _api.Get<IAppServiceAE>();
            var employees = EmployeesWithAnnOptingOut(service);
            // Bob is selected on the opt-out screen too, but left unchanged.
            employees.Single(e => e.Reference == Bob).IsEditable = true;

            var result = SaveOptOuts(service, employees);

            Assert.IsTrue(result.Success, result.Message);
            // Only Ann changed, so the summary must count one opt-out and must not count unchanged
            // Bob as ceasing membership.
            StringAssert.Contains(result.Message, "1 employees have been opted out");
            StringAssert.Contains(result.Message, "0 employees have ceased membership");
        }

        [TestMethod]
        public void A_postponement_of_several_employees_counts_only_the_employees_postponed()
        {
            var service = _api.Get<IAppServiceAE>();
            var assessment = new PensionAssessmentViewModel(null, service, new DefaultDialogService(), null);
            assessment.Initialise(null);
            var employees = assessment.AllItems.ToList();
            // Every employee is made editable, so the save looks at both and must skip the one
            // that cannot be postponed.
            employees.ForEach(e => e.IsEditable = true);
            // Ann is postponed to a date; Bob, selected too, cannot be postponed.
            var ann = employees.Single(e => e.Reference == Ann);
            ann.CanPostpone = true;
            ann.PostponementEnd = new DateTime(2021, 8, 5);
            employees.Single(e => e.Reference == Bob).CanPostpone = false;

            // Reached by reflection in the same way as SaveOptOuts.
            var helperType = typeof(OperationResult).Assembly.GetType("AE.UI.PostponementHelper");
            var helper = Activator.CreateInstance(helperType, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { service }, null);
            var result = (OperationResult)helperType.GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(helper, new object[] { employees });

            Assert.IsTrue(result.Success, result.Message);
            // The expected text contains a typographic apostrophe, which must match the message
            // character for character.
            StringAssert.Contains(result.Message, "1 employees’ automatic enrolment has been postponed");
        }

        /// <summary>Keeps the items of the report printed last.</summary>
        private class Reports : IReportHelperService
        {
            /// <summary>
            /// Each print overwrites this value, so it holds the items of the most recent print
            /// only.
            /// </summary>
            public object Printed;
            public void DoPrint<T>(DateTime? processDate, string reportName, IEnumerable<T> reportItems) => Printed = reportItems;
            public void DoEmail<T>(DateTime? processDate, string reportName, IEnumerable<T> reportItems) { }
            public void DoExport<T>(DateTime? processDate, string reportName, IEnumerable<T> reportItems) { }
            public void DoPdf<T>(DateTime? processDate, string reportName, IEnumerable<T> reportItems, string outputPath) { }
            public void DoPreview<T>(DateTime? processDate, string reportName, IEnumerable<T> reportItems) { }
        }

        [TestMethod]
        public void Printing_the_settings_prints_an_edited_scheme_override_and_leaves_it_an_unsaved_change()
        {
            // Employees are grouped by department, and the Sales department has its own scheme.
            using (var context = _company.Open())
            {
                // Grouping by department is what makes the settings screen list department
                // overrides.
                context.SgtblAutoEnrolmentSettings.Single().GroupEmployeesBy = (short)GroupEmployeeOption.Department;
                context.SgtblDepartment.Add(new SgtblDepartment { Reference = 1, DepartmentReference = "S", DepartmentName = "Sales" });
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 2, PensionDescription = "Sales pension", QualifyingScheme = true, UseQualifyingEarnings = true });
                // The stored override points department 1 at scheme 1; the test then switches it
                // to the Sales scheme only in the view model.
                context.SgtblAutoEnrolmentSettingsOverrides.Add(new SgtblAutoEnrolmentSettingsOverrides { Reference = 1, Type = (short)GroupEmployeeOption.Department, SchemeReference = 1 });
                context.SaveChanges();
            }
            var service = _api.Get<IAppServiceAE>();
            var reports = new Reports();
            var settings = new SettingsViewModel(null, service, null, new DefaultDialogService(), null, reports);
            settings.Initialise(null);

            // The override is changed on screen and not saved.
            settings.DefaultSchemeOverrides.Single().SchemeWrapper = settings.PensionSchemes.Single(p => p.DTO.PensionDescription == "Sales pension");
            settings.DoPrint();

            // The printed items are read as key/value pairs and turned into report rows by the
            // settings report strategy; rows flagged Bool1 carry the override lines.
            var rows = new SettingsReportStrategy(service).GetAdditionalReportData((IEnumerable<KeyValuePair<string, object>>)reports.Printed);
            // The one override row must show the edited Sales pension, not the stored scheme.
            Assert.AreEqual("Sales|Sales pension", string.Join(";", rows.Where(r => r.Bool1).Select(r => r.Text1 + "|" + r.Text2)));
            // HasChanged is still true after printing, so printing did not save the edit.
            Assert.IsTrue(settings.HasChanged);
        }

        [TestMethod]
        public void The_cyclical_prompt_after_the_re_enrolment_window_shows_the_post_window_content()
        {
            // The details are handed over in the args, and the view model is built with null
            // services.
            var details = new CyclicalReEnrolmentDetailsDTO { WindowStart = new DateTime(2020, 1, 1), WindowEnd = new DateTime(2020, 6, 30), Phase = CyclicalReEnrolmentPhase.PostCriticalAfterCRWindow };
            var viewModel = new CyclicalPromptViewModel(null, null, null);

            viewModel.Initialise(null, new CyclicalPromptViewModelArgs(new List<int>()) { CyclicalDetails = details });

            Assert.IsTrue(viewModel.HistoricalPostCRWindowPromptVisibility);
            Assert.IsFalse(viewModel.HistoricalInCRWindowPromptVisibility);
        }

        [TestMethod]
        public void The_cyclical_prompt_whose_details_fail_to_load_says_so_and_shows_no_dates()
        {
            // The company has no cyclical re-enrolment settings, so the prompt's fetch fails.
            var dialogs = new CountingDialogService();
            // The counting dialog service records how many messages the view model shows.
            var viewModel = new CyclicalPromptViewModel(null, _api.Get<IAppServiceAE>(), dialogs);

            viewModel.Initialise(null, new CyclicalPromptViewModelArgs(new List<int> { Ann }));

            // The failed fetch shows exactly one message.
            Assert.AreEqual(1, dialogs.Messages);
            Assert.IsTrue(viewModel.InfoPromptVisibility);
            // " - " is the window text when neither date is known.
            Assert.AreEqual(" - ", viewModel.ReEnrolmentWindow);
        }

        [TestMethod]
        public void The_startup_wizard_starts_the_workflow_for_a_staging_date_long_past()
        {
            var service = _api.Get<IAppServiceAE>();
            var viewModel = new HelloViewModel(service, new DefaultDialogService());

            viewModel.Initialise(null);
            // Initialise loads the seeded staging date.
            Assert.AreEqual(new DateTime(2017, 4, 1), viewModel.StagingDate);

            // The staging date the wizard commits (as its Next does) before it works out the workflow.
            var saved = service.SettingsOperations.SetHillValleyPostStagingDate(SDK.API.Interfaces.CommandOperation.Execute, viewModel.StagingDate);
            // The validation descriptions are joined into the failure text, so a refused save
            // shows why.
            Assert.IsTrue(saved.Validation.Succeeded, string.Join("; ", saved.Validation.Select(v => v.Description)));

            // A 2017 staging date against a 2021 process date gives the workflow for a staging
            // date more than six weeks past.
            Assert.AreEqual(WorkflowEnum.StagingDateOver6WeeksAgo, viewModel.CalculateWorkflowType());
        }
    }
}

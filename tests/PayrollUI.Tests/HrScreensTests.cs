using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ConnectedServices;
using DryIoc;
using Microsoft.Extensions.Options;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using PayrollJrsWv.Tests;
using Prism.Ioc;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using QuaviTia.Payroll.UI.Module;

namespace PayrollUI.Tests
{
    /// <summary>
    /// The HR variant's screens as the host's Atlas launcher opens them:
    /// QuaviTia.Payroll.UI.Module's bootstrapper for the screen, with
    /// QuaviTia.Payroll.UI.Employees.HR's module loaded into it, over a company database whose
    /// company is registered with the online employee records service (a stand-in on this machine).
    /// </summary>
    [TestClass]
    public class HrScreensTests
    {
        private const string Token = "signed-in-user";

        private CompanyDatabase _company;
        private ErmServer _erm;
        private DocumentsServer _documents;
        private Guid _tenantId;
        private Guid _annId;

        [TestInitialize]
        public void CreateCompany()
        {
            _erm = new ErmServer($"http://127.0.0.1:{ScreenBootstrapper.FreePort()}/erm/");
            _erm.Start();
            _documents = new DocumentsServer($"http://127.0.0.1:{ScreenBootstrapper.FreePort()}/documents/");
            _documents.Start();
            _company = new CompanyDatabase();
            _tenantId = Guid.NewGuid();
            _annId = Guid.NewGuid();
            _company.Change(context =>
            {
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = _annId.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2020, 4, 6) }
                });
                var userId = Guid.NewGuid().ToString();
                context.SgtblServiceIds.Add(new SgtblServiceIds
                {
                    UserId = userId,
                    AccountId = Guid.NewGuid().ToString(),
                    BusinessId = Guid.NewGuid().ToString(),
                    ProductSubscriptionId = Guid.NewGuid().ToString(),
                    ProductInstances = new[] { new SgtblProductInstances { ID = Guid.NewGuid().ToString(), UserId = userId, TenantId = _tenantId.ToString(), ProductCode = "HR" } }
                });
            });
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            _company.Dispose();
            _erm.Dispose();
            _documents.Dispose();
        }

        /// <summary>
        /// The landing screen that QuaviTia.Payroll.UI.Module's payroll API module opens for the HR
        /// variant, with the signed-in user's token: its view model, found by its view's name and
        /// resolved from the screen's container, fetches the change the HR user made to Ann and
        /// shows one employee update to import, and nothing else.
        /// </summary>
        [TestMethod]
        public void TheHrLandingShowsTheEmployeeUpdatesTheHrServiceHoldsForTheCompany()
        {
            _erm.CreateEmployee(_tenantId, new JObject
            {
                ["Name"] = "Ann Jones",
                ["Person"] = new JObject { ["FirstNames"] = "Ann", ["LastNames"] = "Jones" },
                ["WorkStartDate"] = "2020-04-06",
                ["External"] = new JObject { ["Id"] = _annId.ToString("D"), ["Source"] = "payroll" }
            });
            var parameters = new LandingAuthenticatedUIParameters(Token, CompanyDatabase.Username + "_" + _company.CompanyUuid.ToString("D"), false,
                new ApiParameters(CompanyDatabase.AccountNumber, _company.CompanyUuid.ToString("D"), _company.DatabaseFile, CompanyDatabase.Username,
                    CompanyDatabase.Password, _company.WorkgroupFile, CompanyDatabase.SerialNumber));

            var view = Type.GetType("QuaviTia.Payroll.UI.Employees.HR.Views.LandingView, QuaviTia.Payroll.UI.Employees.HR");
            var bootstrapper = new ScreenBootstrapper { View = view, Parameters = new QuaviTia.Payroll.UI.Module.Parameters { InArgs = parameters } };
            bootstrapper.Run();
            // The launcher loads the module of the view's assembly. Merging its texts into the WPF
            // application fails here (there is none), and the bootstrapper passes over that.
            bootstrapper.LoadModule(new EmployeesHRModule());

            // The HR service's addresses, in the screen's payroll API before its HR module loads.
            var api = bootstrapper.Container.Resolve<IPayrollApi>();
            ((IContainer)typeof(PayrollApi).GetProperty("Container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(api))
                .RegisterInstance(Options.Create<IEmployeesHrOptions>(new EmployeesHrOptions
                {
                    SageErmUrl = _erm.BaseUri,
                    SageDocumentsUrl = _documents.BaseUri
                }));

            var viewModel = (LandingViewModel)bootstrapper.Container.Resolve(ScreenBootstrapper.ViewModelOf(view));
            viewModel.OnNavigatedTo(new NavigationContext(null, new Uri(view.FullName, UriKind.Relative), new NavigationParameters { { "params", parameters } }));
            viewModel.NavigationTask.Wait();

            Assert.IsTrue(viewModel.DataRetrievedFromService);
            Assert.AreEqual(1, viewModel.UpdatedEmployeesCount);
            Assert.AreEqual(0, viewModel.StartersCount);
            Assert.AreEqual(0, viewModel.LeaversCount);
            Assert.AreEqual(0, viewModel.AbsencesCount);
            Assert.IsTrue(viewModel.ImportEmployeeUpdatesCommand.CanExecute());
            Assert.IsFalse(viewModel.ImportStartersCommand.CanExecute());
        }

        /// <summary>
        /// The historical payslips upload's last step, opened from the employee selection with Ann
        /// chosen: its view model, resolved from the screen's container, shows Ann's one payslip of
        /// the period (a run before it is not counted) and lets the user upload.
        /// </summary>
        [TestMethod]
        public void TheHistoricalPayslipsConfirmationShowsTheSelectedEmployeesPayslipsOfThePeriod()
        {
            _company.Change(context =>
            {
                context.SgtblEmployeeDocumentHosting.Add(new SgtblEmployeeDocumentHosting { Reference = 1, Upload = true, Login = "ann@example.com" });
                context.SgtblUpdateStatus.Add(new SgtblUpdateStatus { Reference = 1, HistoryRef = "1", PeriodStart = new DateTime(2024, 3, 1), PeriodEnd = new DateTime(2024, 3, 31), ProcessDate = new DateTime(2024, 3, 31) });
                context.SgtblUpdateStatus.Add(new SgtblUpdateStatus { Reference = 1, HistoryRef = "2", PeriodStart = new DateTime(2024, 4, 1), PeriodEnd = new DateTime(2024, 4, 30), ProcessDate = new DateTime(2024, 4, 30) });
            });
            var parameters = new ExportDocumentsUIParameters(new[] { 1 }, CompanyDatabase.Username + "_" + _company.CompanyUuid.ToString("D"), 2025,
                new DateTime(2024, 4, 30), null,
                new ApiParameters(CompanyDatabase.AccountNumber, _company.CompanyUuid.ToString("D"), _company.DatabaseFile, CompanyDatabase.Username,
                    CompanyDatabase.Password, _company.WorkgroupFile, CompanyDatabase.SerialNumber));

            var view = Type.GetType("QuaviTia.Payroll.UI.Employees.HR.Views.UploadHistoricalEmployeeConfirmationView, QuaviTia.Payroll.UI.Employees.HR");
            var bootstrapper = new ScreenBootstrapper { View = view, Parameters = new QuaviTia.Payroll.UI.Module.Parameters { InArgs = parameters } };
            bootstrapper.Run();
            bootstrapper.LoadModule(new EmployeesHRModule());

            var viewModel = (UploadHistoricalEmployeeConfirmationViewModel)bootstrapper.Container.Resolve(ScreenBootstrapper.ViewModelOf(view));
            viewModel.OnNavigatedTo(new NavigationContext(null, new Uri(view.FullName, UriKind.Relative), new NavigationParameters
            {
                { "UIParameters", parameters },
                { "DateFrom", new DateTime(2024, 4, 6) },
                { "DateTo", new DateTime(2024, 4, 30) },
                { "EmployeeReferences", new List<int> { 1 } }
            }));
            viewModel.NavigationTask.Wait();

            var ann = viewModel.Summaries.Single();
            Assert.AreEqual("Ann", ann.Forename);
            Assert.AreEqual(1, ann.PayslipsCount);
            Assert.AreEqual("ann@example.com", ann.EmailAddress);
            Assert.IsTrue(viewModel.UploadCommand.CanExecute(null));
        }

        /// <summary>
        /// The absence import's filter dialog, as the HR module registers it: its view model,
        /// resolved from the screen's container, closes on OK with the ticked statuses of the HR
        /// absences and the created dates, under the names the import screen reads them by.
        /// </summary>
        [TestMethod]
        public void TheAbsenceFilterGivesTheImportScreenTheChosenStatusesAndDates()
        {
            var bootstrapper = new ScreenBootstrapper { View = Type.GetType("QuaviTia.Payroll.UI.Employees.HR.Views.ImportAbsenceView, QuaviTia.Payroll.UI.Employees.HR") };
            bootstrapper.Run();
            bootstrapper.LoadModule(new EmployeesHRModule());

            var filter = bootstrapper.Container.Resolve<AdditionalAbsencesFilterViewModel<EmployeeAbsenceStatus>>();
            IDialogResult result = null;
            filter.RequestClose += r => result = r;
            filter.OnDialogOpened(new DialogParameters { { "Parameters", new Params { Size = DialogSize.small380 } } });
            filter.Submitted = true;
            filter.Rejected = true;
            filter.CreatedStartDate = new DateTime(2024, 4, 1);
            filter.CreatedEndDate = new DateTime(2024, 4, 30);
            filter.OkCommand.Execute(null);

            Assert.AreEqual(ButtonResult.OK, result.Result);
            Assert.IsTrue(result.Parameters.TryGetValue("AbsenceStatuses", out List<EmployeeAbsenceStatus> statuses));
            CollectionAssert.AreEqual(new[] { EmployeeAbsenceStatus.SUBMITTED, EmployeeAbsenceStatus.REJECTED }, statuses);
            Assert.AreEqual(new DateTime(2024, 4, 1), result.Parameters.GetValue<DateTime>("CreatedStartDate"));
            Assert.AreEqual(new DateTime(2024, 4, 30), result.Parameters.GetValue<DateTime>("CreatedEndDate"));
        }
    }
}

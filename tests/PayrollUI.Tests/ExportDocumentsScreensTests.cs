using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using ESSClient.Api;
using ESSClient.Model;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PayrollJrsWv.Tests;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments;
using QuaviTia.Payroll.UI.ExportDocuments.Model;
using QuaviTia.Payroll.UI.ExportDocuments.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.ViewModels.Employees;
using QuaviTia.Payroll.UI.Module;
using TestSupport;

namespace PayrollUI.Tests
{
    /// <summary>
    /// The export documents screens (QuaviTia.Payroll.UI.ExportDocuments) as the payroll host
    /// bridge opens them: the view that CPayrollApiHost names, and its view model resolved by the
    /// screens' naming rule from the container that QuaviTia.Payroll.UI.Module's bootstrapper and
    /// QuaviTia.Payroll.UI.ExportDocuments' module fill, over a company database and the ESS portal
    /// stand-in.
    /// </summary>
    [TestClass]
    public class ExportDocumentsScreensTests
    {
        private const int Employee = 1;

        private static DesktopPortal _portal;

        private CompanyDatabase _company;

        /// <summary>
        /// The portal, and the payroll's settings file pointing the online services at it: read
        /// once per process, so set up before any test builds a payroll API.
        /// </summary>
        [AssemblyInitialize]
        public static void StartPortal(TestContext context)
        {
            _portal = new DesktopPortal();
        }

        [AssemblyCleanup]
        public static void StopPortal()
        {
            _portal.Dispose();
        }

        [TestInitialize]
        public void CreateCompanyDatabase()
        {
            _company = new CompanyDatabase();
        }

        [TestCleanup]
        public void DeleteCompanyDatabase() => _company.Dispose();

        private string CompanyId => _company.CompanyUuid.ToString("D");

        /// <summary>
        /// An employee who receives online documents, with this month's payslip; the payroll user
        /// sees every employee.
        /// </summary>
        private Guid AddEmployeeWithPayslip()
        {
            var employeeUuid = Guid.NewGuid();
            var payslipUuid = Guid.NewGuid();
            _company.Change(context =>
            {
                var user = context.SgtblUserNames.Single();
                user.SecurityClearance = 9;
                user.AccessLower = 1;
                user.AccessMonthly = 1;
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = Employee,
                    Uuid = employeeUuid.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    PaymentMethod = "BACS",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = Employee, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2015, 4, 6) },
                    SgtblEmployeePayValues = new SgtblEmployeePayValues { Reference = Employee, TotalGross = 2500, RndNetPay = 2029.28 }
                });
                context.SgtblEmployeeDocumentHosting.Add(new SgtblEmployeeDocumentHosting { Reference = Employee, Upload = true, Login = "ann@example.com" });
                context.ViewOnlinePayslips.Add(new ViewOnlinePayslips
                {
                    Uuid = employeeUuid.ToString("B").ToUpperInvariant(),
                    Paye = "123/A456",
                    ProcessPeriod = 2,
                    Reference = Employee,
                    PayslipUUID = payslipUuid.ToString("D"),
                    ProcessDate = new DateTime(2024, 5, 31),
                    Forename = "Ann",
                    Surname = "Quennell",
                    Line1 = "1 High Street",
                    Postcode = "NE1 1AA",
                    Ni = "AB123456C",
                    TaxCode = "1257L",
                    PaymentMethod = "BACS",
                    PaymentPeriod = "Monthly",
                    TotalGross = 2500,
                    Taxpaid = 291.4,
                    NationalInsurance = 179.32,
                    RndNetPay = 2029.28,
                    PaymentRef = 1,
                    PaymentDescription = "Salary",
                    PaymentTotal = 2500
                });
            });
            return employeeUuid;
        }

        /// <summary>
        /// The payroll program opens the upload of the current payslips with the employees to
        /// upload: the view the bridge names resolves, as do the views of its other export documents
        /// calls and of the screens and dialogs those open, and each view's view model resolves from
        /// the screen's container; the upload view model shows the employee's payslip and, on
        /// Upload, signs in and publishes it on the portal, telling the user it succeeded.
        /// </summary>
        [TestMethod]
        public void TheUploadCurrentPayslipsScreenTheBridgeOpensPublishesThePayslipOnThePortal()
        {
            var employeeUuid = AddEmployeeWithPayslip();
            // The company as its registration for online documents left it on the portal.
            new CoreApi(_portal.Url).CoreCompaniesPost(new CreateCompanyRequest(name: "Harbour Lights Ltd", serverReference: CompanyId), "Bearer registration");

            var viewType = Type.GetType("QuaviTia.Payroll.UI.ExportDocuments.Views.UploadCurrentPayslipsView, QuaviTia.Payroll.UI.ExportDocuments");
            var bootstrapper = Launch(viewType);
            var container = (IContainerExtension)bootstrapper.Container;
            var dialogs = new AnsweringDialogService(container);
            container.RegisterInstance(typeof(SageDialogService), dialogs);

            try
            {
                // The bridge's four screens, then the screens and dialogs they open by name.
                foreach (var viewName in new[] { "SettingsView", "UploadCurrentPayslipsView", "UploadP60sView", "UploadHistoricalPayslipsView",
                    "ManageAccessRightsView", "Employees.ManageEmployeesView", "ErrorOnUploadView", "SuccessfullyUploadedP60sView" })
                {
                    var view = Type.GetType($"QuaviTia.Payroll.UI.ExportDocuments.Views.{viewName}, QuaviTia.Payroll.UI.ExportDocuments");
                    Assert.IsNotNull(view, viewName);
                    Assert.IsNotNull(container.Resolve(ScreenBootstrapper.ViewModelOf(view)), viewName);
                }

                var viewModel = (UploadCurrentPayslipsViewModel)container.Resolve(ScreenBootstrapper.ViewModelOf(viewType));
                viewModel.OnNavigatedTo(new NavigationContext(null, new Uri(viewType.FullName, UriKind.Relative),
                    new NavigationParameters { { "params", bootstrapper.Parameters.InArgs } }));
                viewModel.NavigationTask.Wait();

                Assert.AreEqual("1|Ann Quennell|2500", string.Join(",", viewModel.Payslips.Select(p => $"{p.Reference}|{p.Name}|{p.GrossPay}")));
                Assert.IsTrue(viewModel.IsPublishImmediatelySelected);

                viewModel.UploadCommand.Execute(null);
                viewModel.UploadTask.Wait();

                var shown = dialogs.Shown.Select(d => $"{d.Name}:{d.Parameters.GetValue<IDialogParams>("Parameters")?.Type}").ToList();
                CollectionAssert.AreEqual(new[] { $"DialogView:{DialogType.Success}" }, shown,
                    string.Join("; ", dialogs.Shown.Select(d => d.Parameters.GetValue<IDialogParams>("Parameters")?.SubText ?? d.Parameters.GetValue<string>("Message"))));
                var payslip = _portal.Portal.GetPayslips(CompanyId).Single();
                Assert.AreEqual(employeeUuid.ToString("D"), ((string)payslip["employmentId"]).ToLowerInvariant());
                Assert.AreEqual("PUBLISHED", (string)payslip["status"]);
                Assert.AreEqual(2500m, (decimal)payslip["totalGross"]);
                Assert.AreEqual(employeeUuid.ToString("D"), (string)_portal.Portal.GetEmployments(CompanyId).Single()["id"]);
                Assert.AreEqual("Quennell", (string)_portal.Portal.GetEmployments(CompanyId).Single()["surname"]);
            }
            finally
            {
                ((DryIocContainerExtension)container).Instance.Dispose();
            }
        }

        /// <summary>
        /// The manage employees screen that the export documents screens open: its view model,
        /// resolved from the screen's container, lists the company's employees, a director among
        /// them, as the export documents controller reads them from the company database.
        /// </summary>
        [TestMethod]
        public void TheManageEmployeesScreenListsTheCompanysEmployees()
        {
            AddEmployeeWithPayslip();
            _company.Change(context => context.SgtblEmployeePersonal.Single().DirectorStatus = 1);
            var viewType = Type.GetType("QuaviTia.Payroll.UI.ExportDocuments.Views.Employees.ManageEmployeesView, QuaviTia.Payroll.UI.ExportDocuments");
            var container = (DryIocContainerExtension)Launch(viewType).Container;
            try
            {
                var viewModel = (ManageEmployeesViewModel)container.Resolve(ScreenBootstrapper.ViewModelOf(viewType));
                viewModel.OnNavigatedTo(new NavigationContext(null, new Uri(viewType.FullName, UriKind.Relative), new NavigationParameters()));
                Assert.IsTrue(SpinWait.SpinUntil(() => viewModel.Employees != null, TimeSpan.FromMinutes(1)));

                Assert.AreEqual("1|Ann Quennell|ann@example.com|True",
                    string.Join(",", viewModel.Employees.Select(e => $"{e.Reference}|{e.Forename} {e.Surname}|{e.EmailAddress}|{e.RegisteredForOnlineDocuments}")));
            }
            finally
            {
                container.Instance.Dispose();
            }
        }

        /// <summary>
        /// As PayrollApiModule.LaunchModule and the launcher do: a copy of the host's parameters
        /// (the employee, over the company database) to the bootstrapper of the view, then the first
        /// module of the view's assembly. Merging the module's texts into the WPF application fails
        /// here (there is none), and the bootstrapper passes over that.
        /// </summary>
        private ScreenBootstrapper Launch(Type viewType)
        {
            IUIParameters hostParameters = new ExportDocumentsUIParameters(new[] { Employee }, CompanyDatabase.Username, 2025, new DateTime(2024, 5, 31),
                new ApiParameters(CompanyDatabase.AccountNumber, CompanyId, _company.DatabaseFile, CompanyDatabase.Username, CompanyDatabase.Password,
                    _company.WorkgroupFile, CompanyDatabase.SerialNumber));
            var bootstrapper = new ScreenBootstrapper { View = viewType, Parameters = new Parameters { InArgs = hostParameters.CreateCopy() } };
            bootstrapper.Run();
            bootstrapper.LoadModule(new ExportDocumentsModule());
            return bootstrapper;
        }

        /// <summary>The dialogs the screens show, recorded by name and answered with OK; no window opens.</summary>
        private sealed class AnsweringDialogService : SageDialogService
        {
            public AnsweringDialogService(IContainerExtension containerExtension) : base(containerExtension)
            {
            }

            public List<(string Name, IDialogParameters Parameters)> Shown { get; } = new List<(string, IDialogParameters)>();

            protected override IDialogWindow CreateDialogWindow(string name) => new AnsweredWindow();

            protected override void ConfigureDialogWindowContent(string dialogName, IDialogWindow window, IDialogParameters parameters) =>
                Shown.Add((dialogName, parameters));
        }

        private sealed class AnsweredWindow : IDialogWindow
        {
            public object Content { get; set; }

            public Window Owner { get; set; }

            public object DataContext { get; set; }

            public IDialogResult Result { get; set; }

            public event EventHandler Closed;

            public event CancelEventHandler Closing;

            public void Close() => Closed?.Invoke(this, EventArgs.Empty);

            public void Show() => ShowDialog();

            public bool? ShowDialog()
            {
                Result = new DialogResult(ButtonResult.OK);
                Close();
                return true;
            }
        }
    }
}

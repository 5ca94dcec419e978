/*
 * Tests for the payments module's screens. Each test seeds a test company through a context
 * callback, logs in an SDK session and drives the screens' view models directly, checking what
 * they load, total, send or report. A dialog-service stub records every message the screens show.
 * It is put in the process-wide ServiceContainer before each test and the container is disposed
 * after it. Grids load without blocking, so the tests poll until AllItems is set. The reconcile
 * test replaces the payee list and the navigation service with stubs and captures what would be
 * sent.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Payments.AppServices.Interfaces;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API.Interfaces;
using SPS.UI.Helpers.Reporting;
using SPS.UI.Messaging;
using SPS.UI.ViewModels;
using SPS.UI.Wrappers;

namespace UI.Tests
{
    /// <summary>
    /// The payments screens' payments-to-make grid over the payments element of an SDK session on a
    /// test company; only the payroll's own records are read, so no payments service is needed.
    /// </summary>
    [TestClass]
    public class SPSScreenTests
    {
        /// <summary>
        /// Reference used both as the seeded employee rows' key and as the employee to turn into a
        /// payee.
        /// </summary>
        private const int Employee = 1;
        /// <summary>
        /// MSTest builds a new class instance for every test method, so Shown starts empty in each
        /// test, which the empty-list assertion in the first test relies on.
        /// </summary>
        private readonly Messages _messages = new Messages();

        /// <summary>The messages the screens show the user (the module's dialog service).</summary>
        private class Messages : IDialogService
        {
            /// <summary>
            /// Message texts in the order they were shown; the rest of each argument is dropped.
            /// </summary>
            public readonly List<string> Shown = new List<string>();

            /// <summary>
            /// Records the text and returns at once, so a screen that waits on a reply gets no
            /// answer.
            /// </summary>
            public void ShowMessage(IView owner, MessageArgs args) => Shown.Add(args.Message);

            public void ShowMessage<T>(IView owner, MessageArgs<T> args) => Shown.Add(args.Message);
        }

        [TestInitialize]
        public void RegisterMessages()
        {
            // Anything that resolves IDialogService from the container during a test gets this
            // same recording stub that some constructors are also given directly.
            ServiceContainer.Instance.RegisterInstance<IDialogService>(_messages);
        }

        [TestCleanup]
        public void UnregisterMessages()
        {
            // The module's container is process-wide: emptied so other tests start without it.
            ServiceContainer.Instance.Dispose();
        }

        [TestMethod]
        public void The_payments_to_make_show_the_unsent_payments_and_reload_when_the_data_is_refreshed()
        {
            // The callback seeds the company's tables; the using blocks dispose the session before
            // the company.
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 10, 31) });
                // Payments are switched on, and the company gets a fresh identifier as 32 hex
                // digits without hyphens ("N" format).
                context.SgtblPaymentsSettings.Add(new SgtblPaymentsSettings { Id = 1, PaymentsEnabled = true, CompanyIdentifier = Guid.NewGuid().ToString("N") });
                // One employee with a bank account marked for transfer, which is what
                // CreateOrUpdateDataForEmployee turns into the payee.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = Employee,
                    Uuid = Guid.NewGuid().ToString("B"),
                    PaymentPeriod = "Monthly",
                    PaymentMethod = "BACS",
                    Nicat = "A",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = Employee, Forename = "Ann", Surname = "Smith", Address1 = "1 High Street", Address2 = "Newcastle", Postcode = "NE1 1AA" },
                    SgtblEmployeeBankAccount = new SgtblEmployeeBankAccount { Reference = Employee, BankAcctName = "A Smith", SortCode = "40-11-22", BankAcctNumber = "12345678", BankUseForTransfer = true }
                });
            }))
            using (var api = company.Login())
            {
                var service = api.Get<IAppServicePayments>();
                // The employee becomes a payee from their bank details, and is paid once.
                Assert.IsTrue(service.PayeeOperations.CreateOrUpdateDataForEmployee(CommandOperation.Execute, Employee).Validation.Succeeded);
                // Single fails the test unless exactly one payee was created.
                var payee = service.PayeeOperations.GetPayees().Data.Single();
                AddPayment(service, payee, 1234.56);

                // No view and no navigation; the service and the recording stub are passed
                // straight in.
                var grid = new PaymentsToMakeViewModel(null, service, _messages);
                grid.Initialise(null);
                // Initialise returns before the data is in, so the test waits until AllItems is
                // set.
                OnlineServices.WaitUntil(() => grid.AllItems != null);
                // Rows are joined with ";" so any extra row breaks the match; each row reads
                // name|amount|status, with 1234.56 printed by double's ToString.
                Assert.AreEqual("Ann Smith|1234.56|Not submitted",
                    string.Join(";", grid.FilteredItems.Select(p => p.PayeeName + "|" + p.Amount + "|" + p.StatusDescription)));

                // Ticking a payment adds it to the total to send.
                Assert.AreEqual(0, grid.TotalOfSelectedPayments);
                // Ticking is done through the wrapper's IsSelected, as the grid's checkbox would.
                grid.FilteredItems.Single().IsSelected = true;
                // The tolerance absorbs double rounding in the summed amount.
                Assert.AreEqual(1234.56, grid.TotalOfSelectedPayments, 0.001);

                // A second payment appears once the payments window says the data was refreshed.
                AddPayment(service, payee, 100);
                // The grid is not told about the new payment directly; this broadcast on the MVVM
                // Light default messenger is what starts the reload awaited next.
                Messenger.Default.Send(new GeneralMessage(GeneralMessagesEnum.DataRefreshed));
                // The null check stops the wait predicate from throwing while AllItems is unset.
                OnlineServices.WaitUntil(() => grid.AllItems != null && grid.AllItems.Count == 2);
                // AreEquivalent ignores the order in which the reload returns the two payments.
                CollectionAssert.AreEquivalent(new[] { 1234.56, 100 }, grid.AllItems.Select(p => p.Amount).ToArray());
                // The whole flow showed no message to the user.
                CollectionAssert.AreEqual(new string[0], _messages.Shown);
                grid.OnClosed();
            }
        }

        [TestMethod]
        public void All_payments_by_payee_shows_an_empty_grid_when_the_company_has_no_payees()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 10, 31) });
                context.SgtblPaymentsSettings.Add(new SgtblPaymentsSettings { Id = 1, PaymentsEnabled = true, CompanyIdentifier = Guid.NewGuid().ToString("N") });
            }))
            using (var api = company.Login())
            {
                // Only the payments service is given; the other three arguments are null.
                var grid = new AllPaymentsByPayeeViewModel(null, api.Get<IAppServicePayments>(), null, null);
                grid.Initialise(null);
                OnlineServices.WaitUntil(() => grid.AllItems != null);

                // With ?. a null AllItems gives null rather than 0, so an unfinished load still
                // fails here.
                Assert.AreEqual(0, grid.AllItems?.Count);
                Assert.IsFalse(grid.IsProcessing);
                grid.OnClosed();
            }
        }

        [TestMethod]
        public void Pressing_link_with_no_account_chosen_links_nothing_and_does_not_throw()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 10, 31) });
                // Payments start disabled, so the later check shows the save switched nothing on.
                context.SgtblPaymentsSettings.Add(new SgtblPaymentsSettings { Id = 1, PaymentsEnabled = false, CompanyIdentifier = Guid.NewGuid().ToString("N") });
            }))
            using (var api = company.Login())
            {
                var service = api.Get<IAppServicePayments>();
                var link = new LinkAccountViewModel(null, _messages, service);
                // No account is chosen when the dialog opens.
                Assert.IsNull(link.Selected);

                link.SaveCommand.Execute(null);

                Assert.IsFalse(service.SettingsOperations.GetSettings().Data.PaymentsEnabled);
                // The dialog can still be cancelled after the save links nothing.
                Assert.IsTrue(link.IsCancellable);
            }
        }

        [TestMethod]
        public void The_payee_list_report_has_a_row_for_a_payee_with_no_bank_account()
        {
            // A payee with names only and no bank accounts; no database is needed.
            var payee = new PayeeWrapper(new PayeeDTO { FirstName = "Ann", LastName = "Smith" });

            var rows = new PayeeListReportStrategy().GetAdditionalReportData(new[] { payee });

            // Text1 and Text2 hold the first and last names, and there must be exactly one row.
            Assert.AreEqual("Ann Smith", string.Join(";", rows.Select(r => r.Text1 + " " + r.Text2)));
        }

        /// <summary>The payees to reconcile, given directly.</summary>
        private class Payees : ReconcilePayeesViewModel
        {
            /// <summary>
            /// No view is passed. Setting AllItems in the constructor skips loading from the
            /// service.
            /// </summary>
            public Payees(IAppServicePayments service, params MatchablePayeeWrapper[] payees) : base(null, service)
            {
                AllItems = new ObservableCollection<MatchablePayeeWrapper>(payees);
            }

            /// <summary>As the tab's opening does (RegisterForMessages), once the payees are loaded.</summary>
            public void Open() => IsInitialised = true;
        }

        /// <summary>Keeps the arguments of the window the reconcile tab opens to send its matches.</summary>
        private class Navigation : INavigationService
        {
            /// <summary>
            /// Set only by the overload that takes arguments; `as` leaves it null for any other
            /// argument type.
            /// </summary>
            public SendReconcileArgs Sent;
            public IView MainView => null;
            public IView CurrentView => null;
            public IntPtr MainOwnerHandle { get; set; }
            public void ShowViewModel(IViewModel viewModel, IView parentView = null, bool isModal = false, bool sticky = false) { }
            public void ShowViewModel<T>(IView parentView = null, bool isModal = false, bool sticky = false) where T : class, IViewModel { }
            public void ShowViewModel<T, A>(A args, IView parentView = null, bool isModal = false, bool sticky = false) where T : class, IViewModel => Sent = args as SendReconcileArgs;
            public void ShowMainViewModel<T>(bool InheritRoot = false) where T : class, IViewModel { }
            public void ShowMainViewModel<T, A>(A args, bool InheritRoot = false) where T : class, IViewModel { }
        }

        [TestMethod]
        public void Saving_the_reconciliation_sends_the_matched_payees_that_hide_matched_hides()
        {
            // Only company details are seeded; the payees to reconcile come from the stub, not the
            // database.
            using (var company = new CompanyDatabase(context => context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1 })))
            using (var api = company.Login())
            {
                var ann = new MatchablePayeeWrapper(new MatchablePayeeDTO { FirstName = "Ann" });
                var bob = new MatchablePayeeWrapper(new MatchablePayeeDTO { FirstName = "Bob" });
                var payees = new Payees(api.Get<IAppServicePayments>(), ann, bob);
                // The tab built below receives only the navigation stub and null, so this
                // registration is how it reaches these payees.
                ServiceContainer.Instance.RegisterInstance<ReconcilePayeesViewModel>(payees);
                var navigation = new Navigation();

                // Ann is matched, then hidden by hide-matched; Bob is matched while still shown.
                ann.EmployeeReference = 1;
                // Hide-matched is set before opening, so Ann is already filtered out when the list
                // opens.
                payees.HideMatched = true;
                payees.Open();
                // Only Bob is left after the filter, proving Ann was hidden.
                Assert.AreEqual("Bob", payees.FilteredItems.Single().FirstName);
                // Bob is matched after the filter ran, so he stays visible though matched.
                bob.EmployeeReference = 2;
                new ReconcileTabViewModel(navigation, null).SaveCommand.Execute(null);

                // Both references are expected, so hidden matched payees are still sent; if
                // nothing was sent, ?. gives null and the assertion fails.
                CollectionAssert.AreEquivalent(new int?[] { 1, 2 }, navigation.Sent?.Data.Select(p => p.EmployeeReference).ToArray());
            }
        }

        /// <summary>
        /// Adds one payment dated 28 Oct 2022 to the payee's bank account, and shows the validation
        /// descriptions if the add fails.
        /// </summary>
        private static void AddPayment(IAppServicePayments service, PayeeDTO payee, double amount)
        {
            // Single throws unless the payee has exactly one bank account.
            var added = service.PaymentOperations.AddPayments(CommandOperation.Execute, new[]
            {
                new PaymentDTO { PayeeUUID = payee.UUID, BankAccountId = payee.BankAccounts.Single().UUID, Amount = amount, DateToBePaid = new DateTime(2022, 10, 28) }
            });
            Assert.IsTrue(added.Validation.Succeeded, string.Join("; ", added.Validation.Select(v => v.Description)));
        }
    }
}

/*
 * Tests the tiered pensions view models against a real SDK session on a temporary company
 * database. The scheme window test creates and then renames a scheme, checking each step through
 * the same service the window used. The grid tests seed a company with two employees in a tiered
 * scheme and open the screen through OpenTieredPensions. That method runs on a UiThread context,
 * which queues every post and runs the posts only when the test thread pumps them. One test wraps
 * the service in UpdatesThrow so that employee updates fail. After each test, cleanup undoes the
 * process-wide state that UiThread and OpenTieredPensions set up.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Threading.Tasks;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using GalaSoft.MvvmLight.Threading;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API.Interfaces;

namespace UI.Tests
{
    /// <summary>
    /// The tiered pensions screens (the scheme window and the tiered pensions grid) over the GARRADEX
    /// element of an SDK session on a test company.
    /// </summary>
    [TestClass]
    public class GARRADEXScreenTests
    {
        /// <summary>
        /// Runs after every test in the class, including failed ones.
        /// </summary>
        [TestCleanup]
        public void ResetTheModule()
        {
            // The module's container and dispatcher are process-wide: reset so other tests start without them.
            ServiceContainer.Instance.Dispose();
            // UiThread installed itself as the thread's context and initialised DispatcherHelper.
            // Clearing both stops later tests from posting into a queue that nobody pumps.
            DispatcherHelper.Reset();
            SynchronizationContext.SetSynchronizationContext(null);
        }

        [TestMethod]
        public void The_scheme_window_creates_the_tiered_scheme_under_the_name_given_and_then_renames_it()
        {
            using (var company = new CompanyDatabase(context =>
            {
                // These are the company, legislation and NHS pension settings rows the scheme
                // window's session is opened over. Text columns are given empty strings rather
                // than being left null.
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 9, 30) });
                context.SgtblLegislationDetails.Add(new SgtblLegislationDetails { EndOfTaxYear = new DateTime(2023, 4, 5), NhspensionPayFactor = 52, NhsdefaultWtehours = 37.5 });
                context.SgtblNhspensionsCompanySettings.Add(new SgtblNhspensionsCompanySettings { Reference = 1, NhspensionsEnabled = true, NhssconRef = "", NhseconRef = "", NhsscotScon = "", NhsscotEcon = "", EmployerType = 0 });
            }))
            using (var api = company.Login())
            {
                // One service instance feeds both windows and the assertions, so each check reads
                // back what a window saved.
                var service = api.Get<IAppServiceGARRADEX>();

                // No scheme yet: the window creates one, and not without a name.
                var create = new GARRADEXCreateNewSchemeViewModel(null, service);
                create.Initialise(null);
                // A new company has no scheme, so the name starts null rather than empty.
                Assert.IsNull(create.PensionSchemeName);
                create.PensionSchemeName = " ";
                // A name that is only whitespace cannot be saved.
                Assert.IsFalse(create.SaveCommand.CanExecute(null));
                create.PensionSchemeName = "NHS Pension Scheme";
                // The status is checked right after Execute, so this relies on the save having
                // finished when Execute returns.
                create.SaveCommand.Execute(null);
                Assert.IsTrue(service.PensionOperations.GetSetupStatus().Data.CompanyTieredPensionExists);

                // Opened again it shows the scheme's name, and saving renames that scheme.
                var rename = new GARRADEXCreateNewSchemeViewModel(null, service);
                rename.Initialise(null);
                // A second window over the same session loads the existing scheme's name instead
                // of starting empty.
                Assert.AreEqual("NHS Pension Scheme", rename.PensionSchemeName);
                rename.PensionSchemeName = "NHS Pensions";
                rename.SaveCommand.Execute(null);
                // The rename must change the existing scheme's description, read back from the
                // same service.
                Assert.AreEqual("NHS Pensions", service.PensionOperations.GetGARRADEXPensionScheme().Data.PensionDescription);
            }
        }

        [TestMethod]
        public void Previous_does_nothing_on_the_tiered_pensions_screen_while_the_filter_hides_the_current_employee()
        {
            // The database is disposed by this using, which deletes its temporary folder.
            using (var company = TieredSchemeCompany())
            using (var api = company.Login())
            {
                var screen = OpenTieredPensions(api.Get<IAppServiceGARRADEX>(), new CountingDialogService(), new UiThread());
                // This is the item current once loading finishes. The test treats it as the
                // officer, which the practitioner filter hides.
                var ann = screen.CurrentItem;
                screen.SelectedFilter = screen.Filters.Single(f => f.Name == "Role: Practitioner");
                // This precondition proves the current item is outside the filtered view before
                // Previous runs.
                Assert.IsFalse(screen.FilteredItems.Contains(ann));

                screen.MovePreviousCommand.Execute(null);

                // Previous must leave the hidden item current, not jump to a visible one.
                Assert.AreSame(ann, screen.CurrentItem);
            }
        }

        [TestMethod]
        public void A_tiered_pensions_save_whose_update_throws_stops_processing_and_tells_the_user()
        {
            using (var company = TieredSchemeCompany())
            using (var api = company.Login())
            {
                var messages = new CountingDialogService();
                // Every call goes to the real session service except employee updates, which
                // throw.
                var service = (IAppServiceGARRADEX)new UpdatesThrow(typeof(IAppServiceGARRADEX), api.Get<IAppServiceGARRADEX>()).GetTransparentProxy();
                var ui = new UiThread();
                var screen = OpenTieredPensions(service, messages, ui);
                // Loading may already have shown messages, so the later count is checked relative
                // to this one.
                var shown = messages.Messages;

                // (Under Mono the save throws sooner, where its worker posts to the UI thread.)
                screen.SaveCommand.Execute(null);
                // The save posts its work to the UI queue, so pumping is needed for processing to
                // finish; it is capped at one minute.
                ui.PumpUntil(() => !screen.IsProcessing);

                Assert.IsFalse(screen.IsProcessing);
                // Exactly one further message must be shown for the failed update.
                Assert.AreEqual(shown + 1, messages.Messages);
            }
        }

        /// <summary>A company with a tiered scheme that Ann, an officer, and Bob, a practitioner, are in.</summary>
        private static CompanyDatabase TieredSchemeCompany()
        {
            // Role 1 marks an officer and role 2 a practitioner, matching the filter used in the
            // Previous test.
            var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, ProcessDate = new DateTime(2022, 9, 30) });
                context.SgtblLegislationDetails.Add(new SgtblLegislationDetails { EndOfTaxYear = new DateTime(2023, 4, 5), NhspensionPayFactor = 52, NhsdefaultWtehours = 37.5 });
                context.SgtblNhspensionsCompanySettings.Add(new SgtblNhspensionsCompanySettings { Reference = 1, NhspensionsEnabled = true, NhssconRef = "", NhseconRef = "", NhsscotScon = "", NhsscotEcon = "", EmployerType = 0 });
                context.SgtblPensionScheme.Add(new SgtblPensionScheme { PensionReference = 1, PensionDescription = "Group Stakeholder" });
                foreach (var (reference, forename, role) in new[] { (1, "Ann", (short)1), (2, "Bob", (short)2) })
                {
                    context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails { Reference = reference, Uuid = Guid.NewGuid().ToString("B"), PaymentPeriod = "Monthly", Nicat = "A", Sensitivity = 0, SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = reference, Forename = forename, Surname = "Smith" } });
                    context.SgtblEmployeeNhspensionInfo.Add(new SgtblEmployeeNhspensionInfo { Reference = reference, OfficerOrPractitioner = role, EmploymentType = 1, ContractedHours = 37.5, HourlyRate = 20, Wte = 0, TierNumber = 0 });
                }
            });
            using (var api = company.Login())
            {
                // The scheme is created through the service rather than inserted directly. Its
                // reference is only known afterwards, so memberships are added in a second step
                // once this session is disposed.
                api.Get<IAppServiceGARRADEX>().PensionOperations.CreateGARRADEXPensionScheme(CommandOperation.Execute, "NHS Pension Scheme");
            }
            using (var context = company.Open())
            {
                // Looks up the reference the service assigned by the scheme's description.
                var scheme = context.SgtblPensionScheme.Single(p => p.PensionDescription == "NHS Pension Scheme").PensionReference;
                foreach (var reference in new[] { 1, 2 })
                {
                    // Each employee gets a primary membership and a year-to-date row in the new
                    // scheme.
                    context.SgtblEmployeePensions.Add(new SgtblEmployeePensions { EmployeeRef = reference, SchemeRef = scheme, JoinedScheme = new DateTime(2022, 4, 6), PrimaryScheme = true });
                    context.SgtblEmployeePensionsYtds.Add(new SgtblEmployeePensionsYtds { EmployeeRef = reference, SchemeRef = scheme, JoinedScheme = new DateTime(2022, 4, 6), EndOfTaxYear = new DateTime(2023, 4, 5), EmployeeTd = 0, EmployerTd = 0 });
                }
                context.SaveChanges();
            }
            return company;
        }

        /// <summary>The screen loaded as the module opens it, from the UI thread, with the module's dialog service.</summary>
        private static GARRADEXTieredPensionsViewModel OpenTieredPensions(IAppServiceGARRADEX service, CountingDialogService messages, UiThread ui)
        {
            // Registering the counter in the container means code that resolves IDialogService
            // there counts into the same object the screen was given.
            ServiceContainer.Instance.RegisterInstance<IDialogService>(messages);
            var screen = new GARRADEXTieredPensionsViewModel(null, service, messages, null, null);
            // Initialise runs as a task on UiThread's scheduler, so its continuations are queued
            // and nothing after them runs until the queue is pumped.
            ui.Run(() => screen.Initialise(null));
            // Loading is complete once AllItems is set and processing has ended.
            ui.PumpUntil(() => screen.AllItems != null && !screen.IsProcessing);
            return screen;
        }

        /// <summary>
        /// WPF's UI thread, run on the test's thread (Mono's dispatcher runs nothing posted from
        /// another thread): what the screen's tasks and workers post to it runs as it is pumped.
        /// </summary>
        private class UiThread : SynchronizationContext
        {
            /// <summary>
            /// The queue is concurrent because worker threads post to it while the test thread
            /// dequeues.
            /// </summary>
            private readonly ConcurrentQueue<Action> _posted = new ConcurrentQueue<Action>();

            public UiThread()
            {
                // Becomes the current context of the constructing thread. This and the
                // DispatcherHelper set-up are undone in ResetTheModule.
                SetSynchronizationContext(this);
                DispatcherHelper.Initialize();
            }

            /// <summary>
            /// Post only enqueues the callback. Send is not overridden, so the base class runs it
            /// inline.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state) => _posted.Enqueue(() => callback(state));

            /// <summary>Runs the action as a task of this thread, so the tasks it starts are posted here too.</summary>
            public void Run(Action action) =>
                Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

            public void PumpUntil(Func<bool> done)
            {
                // After one minute the method returns without failing, and the caller's assertions
                // then report the state reached.
                var until = DateTime.Now.AddMinutes(1);
                while (!done() && DateTime.Now < until)
                {
                    // Runs one queued callback per pass and rechecks done before each. When the
                    // queue is empty it sleeps 50 ms, so callbacks posted by other threads are
                    // picked up on a later pass.
                    if (_posted.TryDequeue(out var next))
                        next();
                    else
                        Thread.Sleep(50);
                }
            }
        }

        /// <summary>The session's GARRADEX service, whose employee updates throw.</summary>
        private class UpdatesThrow : RealProxy
        {
            /// <summary>
            /// The real session object that every call other than employee updates is forwarded to.
            /// </summary>
            private readonly object _service;

            public UpdatesThrow(Type type, object service) : base(type)
            {
                _service = service;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                // Matching is by method name only, whichever interface the proxy is standing for.
                if (call.MethodName == nameof(IEmployeeOperations.UpdateEmployees))
                    return new ReturnMessage(new InvalidOperationException("The company data is in use."), call);
                // Other calls are forwarded by reflection to the wrapped object with the original
                // arguments.
                var result = call.MethodBase.Invoke(_service, call.Args);
                // The EmployeeOperations getter's result is wrapped again, so updates made through
                // it throw as well.
                if (call.MethodName == "get_" + nameof(IAppServiceGARRADEX.EmployeeOperations))
                    result = new UpdatesThrow(typeof(IEmployeeOperations), result).GetTransparentProxy();
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}

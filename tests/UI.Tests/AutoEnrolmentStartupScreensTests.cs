/*
 * Tests two auto-enrolment start-up view models without a session, each subclassed so a test can
 * hand it rows directly and reach a protected member. The non-UK workers screen is given a service
 * proxy whose operation groups can be got but whose real calls throw. Its test checks that a
 * failed save still clears the busy state and keeps the row's edit pending. The postponed screen's
 * filter is exposed so its Incomplete filter can be run over hand-made employees.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using AE.HillValley.ViewModels;
using AE.HillValley.ViewModels.OrganiseData;
using AE.HillValley.Wrappers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Services;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SDK.API.Interfaces.Enumerations;

namespace UI.Tests
{
    /// <summary>
    /// The auto-enrolment start-up wizard's screens (QuaviTia.ZALVADOR.Modules.AE.Startup) and their
    /// rows (QuaviTia.ZALVADOR.Modules.AE.Common) over employees given to them directly.
    /// </summary>
    [TestClass]
    public class AutoEnrolmentStartupScreensTests
    {
        /// <summary>
        /// A service that is down: its operation groups can be got, and every other call throws.
        /// </summary>
        private class FailingService : RealProxy
        {
            /// <summary>
            /// The proxy passes itself off as the interface type given, so GetTransparentProxy can
            /// be cast to that interface.
            /// </summary>
            public FailingService(Type type) : base(type)
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                // Interface-typed property getters answer with a new proxy for that interface, so
                // a chain like service.Group.Method() reaches a real method. Any other call
                // answers with a ReturnMessage that carries the exception, and the transparent
                // proxy rethrows it to the caller.
                return method.Name.StartsWith("get_") && method.ReturnType.IsInterface
                    ? new ReturnMessage(new FailingService(method.ReturnType).GetTransparentProxy(), null, 0, call.LogicalCallContext, call)
                    : new ReturnMessage(new InvalidOperationException("The service is down."), call);
            }
        }

        private class NonUKWorkersScreen : ConfirmNonUKWorkersViewModel
        {
            public NonUKWorkersScreen(params EmployeeNonUKWorkerWrapper[] rows)
                : base(null, (IAppServiceAE)new FailingService(typeof(IAppServiceAE)).GetTransparentProxy(), new DefaultDialogService())
            {
                // Setting AllItems directly means the screen never loads its rows through the
                // failing service.
                AllItems = new ObservableCollection<EmployeeNonUKWorkerWrapper>(rows);
            }

            /// <summary>
            /// Exposes the protected OnSave, so exceptions escaping it reach the test.
            /// </summary>
            public void Save() => OnSave();
        }

        private class PostponedScreen : PostponedUntilWhenViewModel
        {
            public PostponedScreen() : base(null, new DefaultDialogService())
            {
            }

            /// <summary>
            /// Filter returns a predicate-like delegate; invoking it on the rows yields what the
            /// screen would list for that filter, in input order.
            /// </summary>
            public IEnumerable<HillValleyEmployeeWrapper> Show(AEStatusFilterEnum filter, params HillValleyEmployeeWrapper[] rows) => Filter(filter).Invoke(rows);
        }

        [TestMethod]
        public void A_failed_non_UK_worker_save_leaves_the_screen_usable_and_the_edit_unsaved()
        {
            var row = new EmployeeNonUKWorkerWrapper(new EmployeeNonUKWorkerDTO { Reference = 7, Surname = "Smith" });
            var screen = new NonUKWorkersScreen(row);
            // The edit is made after construction, so the wrapper records a change that has not
            // yet been written to its DTO.
            row.NonUKWorker = true;

            // The proxy's exception leaves OnSave unhandled, so only InvalidOperationException
            // satisfies this.
            Assert.ThrowsException<InvalidOperationException>(screen.Save);

            // Even after the throw, the screen must leave its busy state and still allow
            // cancelling.
            Assert.IsFalse(screen.IsBusy);
            Assert.IsTrue(screen.IsCancellable);
            // The edit stays pending: the wrapper reports a change while its DTO still holds
            // false.
            Assert.IsTrue(row.HasChanged);
            Assert.IsFalse(row.DTO.NonUKWorker);
        }

        [TestMethod]
        public void A_postponed_employee_missing_an_end_date_or_a_postponed_status_is_listed_as_incomplete()
        {
            // Each employee breaks the postponement in one way: the first has no end date, and the
            // second has no postponed AE status.
            var noEndDate = new HillValleyEmployeeWrapper(new HillValleyEmployeeDTO { Reference = 1, AEStatus = AutoEnrolmentStatus.CompanyPostponed }, null, null) { NotEnrolledStatus = NotEnrolledStatusEnum.Postponed };
            var noStatus = new HillValleyEmployeeWrapper(new HillValleyEmployeeDTO { Reference = 2, AEStatus = AutoEnrolmentStatus.None, PostponementEnd = new DateTime(2017, 7, 1) }, null, null) { NotEnrolledStatus = NotEnrolledStatusEnum.Postponed };
            var screen = new PostponedScreen();

            // Both employees are expected under Incomplete, in the order they were passed.
            CollectionAssert.AreEqual(new[] { 1, 2 }, screen.Show(AEStatusFilterEnum.Incomplete, noEndDate, noStatus).Select(e => e.Reference).ToArray());
        }
    }
}

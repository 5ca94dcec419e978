/*
 * Tests online documents view models. The access rights test gives its screen a RefusingService,
 * whose calls answer with error results instead of throwing. The two manage-employees tests seed a
 * company with employees and document hosting rows, load the screen through the session and wait
 * for its items. They then check which addresses are flagged as duplicate or invalid, including
 * after a set-email message is sent on the default messenger.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using ED.UI;
using ED.UI.Wrappers;
using ExportDocuments.AppServices.Interfaces;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;

namespace UI.Tests
{
    /// <summary>
    /// The online documents screens (QuaviTia.ZALVADOR.Modules.ED.UI) over the export documents
    /// service of an SDK session.
    /// </summary>
    [TestClass]
    public class OnlineDocumentsScreenTests
    {
        /// <summary>
        /// Adds an employee with personal details, plus a document hosting row whose Upload flag
        /// marks online payslips and whose Login holds the address.
        /// </summary>
        private static void AddEmployee(ModelContext context, int reference, string forename, string surname, string email, bool onlinePayslips)
        {
            context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
            {
                Reference = reference,
                Uuid = Guid.NewGuid().ToString("B"),
                PaymentPeriod = "Monthly",
                Sensitivity = 0,
                SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = reference, Forename = forename, Surname = surname, WorkStartDate = new DateTime(2020, 4, 6) }
            });
            context.SgtblEmployeeDocumentHosting.Add(new SgtblEmployeeDocumentHosting { Reference = reference, Upload = onlinePayslips, Login = email });
        }

        /// <summary>
        /// An export documents service whose every call answers with a failure rather than throwing,
        /// unlike the throwing service of the start-up screens' tests (its operation groups can be got).
        /// </summary>
        private class RefusingService : RealProxy
        {
            public RefusingService(Type type) : base(type)
            {
            }

            /// <summary>
            /// For a method returning Task&lt;Result&lt;Foo&gt;&gt;, the result type is
            /// Result&lt;Foo&gt;: an instance is built, given an error, and returned through
            /// Task.FromResult. A call whose result type is not an IResult, such as an operation
            /// group getter, gets a further refusing proxy instead.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                // Task-returning methods are unwrapped to their result type; any other type is
                // used as it stands.
                var resultType = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>) ? type.GetGenericArguments()[0] : type;
                if (!typeof(IResult).IsAssignableFrom(resultType))
                    return new ReturnMessage(new RefusingService(type).GetTransparentProxy(), null, 0, call.LogicalCallContext, call);
                // A generic result type gets Result<> over the same type arguments; otherwise a
                // plain Result is made.
                var result = (Result)Activator.CreateInstance(resultType.IsGenericType ? typeof(Result<>).MakeGenericType(resultType.GetGenericArguments()) : typeof(Result));
                // The error validation entry is what makes the answer a failure rather than a
                // success.
                result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "The company data is in use." });
                // The result is wrapped in a completed task only when the method itself returned a
                // Task.
                var value = type == resultType ? result : typeof(Task).GetMethod("FromResult").MakeGenericMethod(resultType).Invoke(null, new object[] { result });
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private class CakeAccessRightsScreen : CakeAccessRightsViewModel
        {
            public CakeAccessRightsScreen(CountingDialogService dialogs)
                : base(null, (IExportDocumentsAppService)new RefusingService(typeof(IExportDocumentsAppService)).GetTransparentProxy(), dialogs)
            {
                // An empty list gives the save nothing to iterate, so the test exercises only the
                // service's refusal.
                AllItems = new ObservableCollection<UserAccessRightsWrapper>();
            }
        }

        [TestMethod]
        public void AccessRightsThatFailToSaveAreReportedAndNotTakenAsSaved()
        {
            var dialogs = new CountingDialogService();
            var screen = new CakeAccessRightsScreen(dialogs);

            // Every service call here answers with an error result, not an exception, so the save
            // returns normally.
            screen.SaveCommand.Execute(null);

            // A refused save must not be marked as saved, and must show exactly one message.
            Assert.IsFalse(screen.IsSaved);
            Assert.AreEqual(1, dialogs.Messages);
        }

        [TestMethod]
        public void ManageEmployeesShowsSharedAndInvalidAddressesOfEmployeesReceivingOnlinePayslips()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, Uuid = Guid.NewGuid().ToString("B"), ProcessDate = new DateTime(2024, 5, 31) });
                // Gives the logged-in user (reference 1 in CompanyDatabase) the access right the
                // screen is seeded with.
                context.SgtblAccessRights.Add(new SgtblAccessRights { UserReference = 1, AccessRightReference = (short)AccessRights.ManageNewEmployeeStartEventForms });
                AddEmployee(context, 1, "Ann", "Quennell", "ann@example.com", true);
                // Differs from the first employee's address only in letter case.
                AddEmployee(context, 2, "Bob", "Smith", "ANN@example.com", true);
                // Has no at sign, so it should be flagged invalid.
                AddEmployee(context, 3, "Cat", "Jones", "cat at example.com", true);
                // Dan does not receive online payslips: his address clashes with nobody's.
                AddEmployee(context, 4, "Dan", "Brown", "ann@example.com", false);
            }))
            using (var api = company.Login())
            {
                var dialogs = new CountingDialogService();
                var viewModel = new ManageEmployeesViewModel(null, api.Get<IExportDocumentsAppService>(), dialogs, new Messenger());

                viewModel.Initialise(null);
                OnlineServices.WaitUntil(() => viewModel.AllItems != null);

                Assert.AreEqual(0, dialogs.Messages);
                // The first two are flagged as duplicates despite the differing case. The fourth
                // shares the first's address but receives no online payslips, so it is not
                // flagged. The duplicate flag is tested first, so a row with both flags would show
                // as duplicate.
                CollectionAssert.AreEqual(new[]
                {
                    "1|ann@example.com|True|duplicate",
                    "2|ANN@example.com|True|duplicate",
                    "3|cat at example.com|True|invalid",
                    "4|ann@example.com|False|"
                }, viewModel.AllItems.OrderBy(e => e.Reference)
                    .Select(e => $"{e.Reference}|{e.EmailAddress}|{e.ReceiveOnlineReports}|{(e.HasDuplicateEmailAddress ? "duplicate" : e.HasInvalidEmailAddress ? "invalid" : "")}")
                    .ToArray());
                // With flagged rows present the screen reports itself invalid.
                Assert.IsFalse(viewModel.IsValid);
            }
        }

        [TestMethod]
        public void AnAddressLeftInvalidBySetEmailIsStillFlaggedInvalid()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1, Uuid = Guid.NewGuid().ToString("B"), ProcessDate = new DateTime(2024, 5, 31) });
                context.SgtblAccessRights.Add(new SgtblAccessRights { UserReference = 1, AccessRightReference = (short)AccessRights.ManageNewEmployeeStartEventForms });
                AddEmployee(context, 1, "Ann", "Quennell", "ann@example.com", true);
                AddEmployee(context, 2, "Cat", "Jones", "cat at example.com", true);
            }))
            using (var api = company.Login())
            {
                // The screen listens on the default messenger, where the screens of earlier tests still listen.
                Messenger.Reset();
                // The default messenger has just been reset, so only this screen receives the
                // message sent on it below.
                var viewModel = new ManageEmployeesViewModel(null, api.Get<IExportDocumentsAppService>(), new CountingDialogService(), new Messenger());
                viewModel.Initialise(null);
                OnlineServices.WaitUntil(() => viewModel.AllItems != null);

                // The set-email dialog fills only empty addresses, so Cat keeps her invalid one.
                Messenger.Default.Send(new SetEmailMessage(SetEmailMessageEnum.SetEmail, "staff@example.com", false));

                // The first employee's valid address is left as it was, and the invalid address is
                // neither replaced nor cleared of its flag.
                Assert.AreEqual("1|ann@example.com|; 2|cat at example.com|invalid", string.Join("; ", viewModel.AllItems.OrderBy(e => e.Reference)
                    .Select(e => $"{e.Reference}|{e.EmailAddress}|{(e.HasInvalidEmailAddress ? "invalid" : "")}")));
            }
        }
    }
}

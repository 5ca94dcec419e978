/*
 * Runs the payments element against a local payments server: each test writes a workgroup file and
 * a desktop settings file, creates a payroll database with one manager user, one company and one
 * employee with bank details, then starts the server with one dataset. StartService signs in,
 * builds the element's service agent and creates the app service through a proxy factory from the
 * same Ninject container. The tests then drive payee and payment operations and inspect what the
 * server received. Cleanup stops the server, clears the desktop variable and deletes the folder.
 */
using System;
using System.IO;
using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;
using Common.Services.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Payments.AppServices.Interfaces;
using Payments.ServiceAgents;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.API.Interfaces;
using SDK.API.IoC;
using SDK.AppServices;
using SDK.CrossCutting;
using Sage.IntegratedPayments.Service.Client;

namespace Payments.Tests
{
    /// <summary>
    /// The payments element against a company database made from
    /// QuaviTia.Payroll.Persistence.Models' model and the payments web API stand-in on this
    /// machine, at the address the client's settings give.
    /// </summary>
    [TestClass]
    public class IntegratedPaymentsTests
    {
        /// <summary>
        /// Reference of the one employee the setup creates, used for the personal data and the bank
        /// account too.
        /// </summary>
        private const int Employee = 1;
        /// <summary>
        /// Both the server and the client's settings use this fixed address, so the two stay equal.
        /// </summary>
        private const string ServiceUri = "http://127.0.0.1:18089/api/";
        /// <summary>
        /// Static and created once per run, so every test adds the same dataset id to its own new
        /// server.
        /// </summary>
        private static readonly Guid Dataset = Guid.NewGuid();
        private string _folder;
        private string _databaseFile;
        private string _desktop;
        private PaymentsServer.PaymentsServer _server;

        /// <summary>
        /// WinINet, which the payroll's connection manager asks, does not exist under Mono: here the
        /// machine's network interfaces answer whether there is a connection.
        /// </summary>
        private class NetworkInterfaceConnectionManager : IConnectionManager
        {
            /// <summary>
            /// Reports only whether any network interface is up, which is enough for a server on
            /// the loopback address.
            /// </summary>
            public bool HasInternetConnection() => NetworkInterface.GetIsNetworkAvailable();

            public void CheckInternetConnection()
            {
                // Throws with the exception's default message when no interface is available.
                if (!HasInternetConnection())
                    throw new InternetConnectionUnavailableException(InternetConnectionUnavailableException._DEFAULTMESSAGE);
            }
        }

        [TestInitialize]
        public void CreateCompanyAndStartService()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "PAYROLL.MDB");
            // The workgroup file the payroll installs beside its writable files.
            File.WriteAllText(Path.Combine(_folder, "secure.mdw"), string.Empty);

            // The Cloud ID client the payments service agent signs in with, from the settings file
            // on the desktop.
            _desktop = Path.Combine(_folder, "Desktop");
            Directory.CreateDirectory(_desktop);
            File.WriteAllText(Path.Combine(_desktop, "Payroll.json"), "{ \"ServiceAgent\": { \"ClientId\": \"payroll-payments\", \"Scope\": \"payments\", \"Audience\": \"payments-api\" } }");
            // Mono takes the desktop folder from XDG_DESKTOP_DIR, so the agent reads the file just
            // written; cleanup resets the variable to null.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", _desktop);

            using (var context = new ModelContext(_databaseFile, Path.Combine(_folder, "secure.mdw")))
            {
                // EnsureCreated builds the schema from the model in the new file.
                context.Database.EnsureCreated();
                // StartService signs in with exactly this user name and password.
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = "MANAGER", Password = "letmein", SecurityClearance = 0, AccessMonthly = 1, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyAddress.Add(new SgtblCompanyAddress { Id = 1, Name = "Corner Shop Ltd", SgtblCompanyDetails = new SgtblCompanyDetails { ProcessDate = new DateTime(2022, 10, 31) } });
                context.SgtblPaymentsSettings.Add(new SgtblPaymentsSettings { Id = 1, PaymentsEnabled = true, CompanyIdentifier = Guid.NewGuid().ToString("N") });
                // The sort code is stored with hyphens; the first test expects the server to
                // receive it as 401122.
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
                context.SaveChanges();
            }

            // The client's SIPSServiceUri setting points at the server (App.config). Mono reads
            // application settings from the host program's configuration, which here is the test
            // host's, so the test gives the setting the same value on the settings object.
            var clientSettings = (ApplicationSettingsBase)typeof(SIPSServiceClient).Assembly
                .GetType("Sage.IntegratedPayments.Service.Client.Properties.Settings")
                .GetProperty("Default").GetValue(null);
            // Setting through the indexer changes the value in memory for this process only.
            clientSettings["SIPSServiceUri"] = ServiceUri;

            _server = new PaymentsServer.PaymentsServer(ServiceUri);
            _server.AddDataset(Dataset, "Corner Shop payments", "Corner Shop Ltd");
            // The server listens before any test calls the element.
            _server.Start();
        }

        [TestCleanup]
        public void StopServiceAndDeleteCompany()
        {
            // The server stops first, then the variable is cleared, then the folder holding the
            // database is removed.
            _server.Dispose();
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// DataFolder ends with a separator; Path is the database file the setup created.
        /// </summary>
        private ClientCompany Company => new ClientCompany { DataFolder = _folder + Path.DirectorySeparatorChar, Path = _databaseFile, Name = "Corner Shop Ltd" };

        /// <summary>
        /// Joins each validation entry's description and debug information, one per line, for
        /// assertion messages.
        /// </summary>
        private static string Messages(IResult result) => string.Join(Environment.NewLine, result.Validation.Select(v => v.Description + " " + v.DebugInformation));

        private IAppServicePayments StartService(NinjectAdapter container)
        {
            // Authentication yields the token the app service is created with; MdwPath is the
            // folder holding the workgroup file.
            var token = container.Resolve<IAuthentication>().AuthenticateUser(new BasicLogin { Company = Company.Convert(), UserName = "MANAGER", Password = "letmein", MdwPath = _folder });

            // The element's service agent, signing in as the element binds it, with the
            // connection check this machine can answer.
            var connection = new NetworkInterfaceConnectionManager();
            // One connection manager serves both the agent and its factory.
            var agent = new PaymentsServiceAgent(container.Resolve<IAuthorisationManager>(), new PaymentsServiceAgentFactory(container.Resolve<IServiceAgentConfig>(), connection), connection);
            var factory = new AppServiceProxyFactory(container);
            // Named constructor arguments: serviceProvider is null, and the factory passes itself
            // as the proxy.
            var service = (IAppServicePayments)factory.Create(typeof(IAppServicePayments),
                container.CreateParam("token", token),
                container.CreateParam("serviceProvider", null),
                container.CreateParam("authorisationProvider", container.Resolve<IAuthorisation>()),
                container.CreateParam("proxy", factory),
                container.CreateParam("paymentsServiceAgent", agent));
            // Startup runs before any operation is used.
            service.Startup();
            return service;
        }

        [TestMethod]
        public void APayeeAndAPaymentAreSentToThePaymentsService()
        {
            using (var container = new NinjectAdapter())
            {
                var service = StartService(container);

                // Enabling payments for the server's dataset must make IsPaymentsEnabled report
                // true.
                var enabled = service.SettingsOperations.EnablePayments(CommandOperation.Execute, Dataset);
                Assert.IsTrue(enabled.Validation.Succeeded, Messages(enabled));
                Assert.IsTrue(service.SettingsOperations.IsPaymentsEnabled().Data);

                // The employee becomes a payee from their bank details and is sent for approval.
                var created = service.PayeeOperations.CreateOrUpdateDataForEmployee(CommandOperation.Execute, Employee);
                Assert.IsTrue(created.Validation.Succeeded, Messages(created));
                var payees = service.PayeeOperations.GetPayees();
                Assert.IsTrue(payees.Validation.Succeeded, Messages(payees));
                var payee = payees.Data.Single();
                // The creditor checked next is read from the server only after the payees are
                // submitted.
                var submitted = service.PayeeOperations.SubmitPayeesForApproval(CommandOperation.Execute, payees.Data);
                Assert.IsTrue(submitted.Validation.Succeeded, Messages(submitted));

                var creditor = _server.Creditors(Dataset).Single();
                // The creditor's $uuid equals the payee's UUID, and its name is the forename and
                // surname joined.
                Assert.AreEqual(payee.UUID, Guid.Parse((string)creditor["$uuid"]));
                Assert.AreEqual("Ann Smith", (string)creditor["Name"]);
                Assert.AreEqual("NE1 1AA", (string)creditor["RegisteredAddress"]["PostalCode"]);
                var bankAccount = creditor["BankAccounts"].Single();
                Assert.AreEqual("12345678", (string)bankAccount["AccountNumber"]);
                // The stored sort code 40-11-22 arrives without its hyphens.
                Assert.AreEqual("401122", (string)bankAccount["SortCode"]);

                // A payment to the payee, sent for authorisation in a batch.
                var added = service.PaymentOperations.AddPayments(CommandOperation.Execute, new[]
                {
                    new PaymentDTO { PayeeUUID = payee.UUID, BankAccountId = payee.BankAccounts.Single().UUID, Amount = 1234.56, DateToBePaid = new DateTime(2022, 10, 28) }
                });
                Assert.IsTrue(added.Validation.Succeeded, Messages(added));
                var payments = service.PaymentOperations.GetPayments();
                // OCT22 is the batch reference the server's transfer must carry.
                var sent = service.PaymentOperations.SendForAuthorisation(CommandOperation.Execute, payments.Data, "OCT22");
                Assert.IsTrue(sent.Validation.Succeeded, Messages(sent));

                var transfer = _server.Transfers(Dataset).Single();
                Assert.AreEqual(1234.56m, (decimal)transfer["Amount"]);
                Assert.AreEqual("GBP", (string)transfer["Currency"]);
                Assert.AreEqual("OCT22", (string)transfer["Reference"]);
                // The transfer points at the bank account sent with the creditor, and its amount
                // is compared as the decimal 1234.56.
                Assert.AreEqual((string)bankAccount["$uuid"], (string)transfer["CreditorBankAccountId"]);
                Assert.AreEqual(new DateTime(2022, 10, 28), ((DateTime)transfer["DateToBePaid"]).Date);
                // After sending, the local payment's status is SubmittedForAuthorisation.
                Assert.AreEqual(SDK.API.Interfaces.Enumerations.TransactionStatus.SubmittedForAuthorisation, service.PaymentOperations.GetPayments().Data.Single().Status);
                // Disposed inside the using block so the service is released before the container.
                service.Dispose();
            }
        }

        [TestMethod]
        public void AnEmployeesSecondAccountHeldByBicAndIbanAloneBecomesTheirPayeesSecondAccount()
        {
            using (var context = new ModelContext(_databaseFile, Path.Combine(_folder, "secure.mdw")))
            {
                var account = context.SgtblEmployeeBankAccount.Single();
                account.SecondBankAcctName = "A Smith";
                account.SecondAcctBic = "NWBKGB2L";
                account.SecondAcctIban = "GB29NWBK60161331926819";
                context.SaveChanges();
            }

            using (var container = new NinjectAdapter())
            {
                var service = StartService(container);

                // Only the payee is created; this test does not enable payments through the
                // service.
                var created = service.PayeeOperations.CreateOrUpdateDataForEmployee(CommandOperation.Execute, Employee);
                Assert.IsTrue(created.Validation.Succeeded, Messages(created));
                var secondAccount = service.PayeeOperations.GetPayees().Data.Single().BankAccounts.Single(a => a.AccountPriority == SDK.API.Interfaces.Enumerations.BankAccountPriority.Secondary);
                Assert.AreEqual("GB29NWBK60161331926819", secondAccount.IBAN);
                Assert.AreEqual("00-00-00", secondAccount.SortCode);
                service.Dispose();
            }
        }
    }
}

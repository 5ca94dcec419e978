/*
 * Tests the export documents controller end to end. Before each test, a fresh company database
 * gets one current payslip row for one employee, and the portal gets a matching company and
 * employment that carry that employee's GUID. Each test changes database rows in its own
 * short-lived context, calls the controller through an API opened on the database, and then reads
 * back what the portal stores. Two tests skip the controller: one drives the P60 repository
 * directly with a mapped user and a data preparation step that does nothing, and one runs the HR
 * user handler against a proxy that answers three lookups and refuses every other call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using ESSClient.Api;
using ESSClient.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Handlers;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Persistence.Repositories;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.Persistence.Models;

namespace PayrollFeatures.Tests
{
    /// <summary>
    /// Online payslips: the export documents controller, as the payroll API hands it out, uploads
    /// the current payslips of the company database to the ESS portal stand-in.
    /// </summary>
    [TestClass]
    public class ExportDocumentsTests
    {
        /// <summary>
        /// Sent as the authorization argument on every portal client call and every controller
        /// call, so the seeding and the uploads act with the same credentials.
        /// </summary>
        private const string Token = "Bearer signed-in";

        /// <summary>
        /// Replaced before each test and disposed after it, so no test sees rows or uploads left by
        /// another.
        /// </summary>
        private CompanyDatabase _company;
        /// <summary>
        /// Written into the seeded view row as its PayslipUUID, so the tests can check that the
        /// uploaded payslip keeps the payroll's own id.
        /// </summary>
        private Guid _payslipUuid;

        [TestInitialize]
        public void CreateCompany()
        {
            _company = new CompanyDatabase();
            _payslipUuid = Guid.NewGuid();
            // The row's employee GUID is stored braced and upper-case ("B" format), while the
            // portal employment below is created with the same GUID in "D" format; the upload has
            // to match the two forms.
            using (var context = _company.Open())
            {
                // The payroll's view of the current payslips, one row per payment line.
                context.ViewOnlinePayslips.Add(new ViewOnlinePayslips
                {
                    Uuid = _company.EmployeeUuid.ToString("B").ToUpperInvariant(),
                    Paye = "123/A456",
                    ProcessPeriod = 2,
                    Reference = CompanyDatabase.Employee,
                    PayslipUUID = _payslipUuid.ToString("D"),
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
                // Saved before the portal calls, so the row is committed before any API is opened
                // on the database.
                context.SaveChanges();
            }

            // The company and the employee's employment as the portal already holds them.
            new CoreApi(Portal.Url).CoreCompaniesPost(new CreateCompanyRequest(name: "Harbour Lights Ltd", serverReference: _company.CompanyId), Token);
            // The employment id is the employee's GUID, and the reference is "1", so the payslip
            // upload can attach to an employment the portal already holds.
            new EmploymentApi(Portal.Url).CoreCompaniesCompanyIdEmploymentsPost(
                new CreateEmploymentRequest(id: _company.EmployeeUuid.ToString("D"), firstname: "Ann", surname: "Quennell", reference: "1"), Token, _company.CompanyId);
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            // Runs after every test, whether it passed or failed.
            _company.Dispose();
        }

        [TestMethod]
        public void The_current_payslips_are_uploaded_to_the_portal_and_uploaded_again_update_the_ones_there()
        {
            using (var api = _company.OpenApi())
            {
                var controller = api.GetController<IExportDocumentsController>();
                // Each call blocks on .Result; the two trailing flags are passed through unchanged
                // in every upload call of these tests.
                var first = controller.UploadPayslipsAsync(new[] { CompanyDatabase.Employee }, ExportDocumentPublishStatus.PENDING,
                    new DateTime(2024, 5, 31), Token, true, true).Result;
                // The controller's messages are joined into the failure text, so a refused upload
                // shows its reasons.
                Assert.IsTrue(first.Succeeded, string.Join("; ", first.Messages));
                // Single() also checks that the one view row gives exactly one payslip.
                Assert.AreEqual(_payslipUuid, Guid.Parse(first.Data.Payslips.Single().Id));

                var stored = Portal.Instance.GetPayslips(_company.CompanyId).Single();
                // Lower-cased before comparing, because the portal may return the id in either
                // case while the expected value is lower-case "D" format.
                Assert.AreEqual(_company.EmployeeUuid.ToString("D"), ((string)stored["employmentId"]).ToLowerInvariant());
                Assert.AreEqual("PENDING", (string)stored["status"]);
                Assert.AreEqual("Quennell", (string)stored["surname"]);
                Assert.AreEqual(2500m, (decimal)stored["totalGross"]);
                Assert.AreEqual("Salary", (string)stored["payments"][0]["description"]);

                // The gross changes from 2500 to 2600 in a separate context between the uploads,
                // so the second upload reads the new figure.
                using (var context = _company.Open())
                {
                    var row = context.ViewOnlinePayslips.Single();
                    row.TotalGross = 2600;
                    context.SaveChanges();
                }

                var second = controller.UploadPayslipsAsync(new[] { CompanyDatabase.Employee }, ExportDocumentPublishStatus.PUBLISHED,
                    new DateTime(2024, 5, 31), Token, true, true).Result;
                Assert.IsTrue(second.Succeeded, string.Join("; ", second.Messages));
            }

            // Single() throws if the second upload added a payslip beside the first, so this
            // checks that the stored one was replaced in place.
            var updated = Portal.Instance.GetPayslips(_company.CompanyId).Single();
            // 2600 and PUBLISHED both come from the second call, so the fields and the status were
            // both overwritten.
            Assert.AreEqual(2600m, (decimal)updated["totalGross"]);
            Assert.AreEqual("PUBLISHED", (string)updated["status"]);
        }

        [TestMethod]
        public void A_payslip_is_uploaded_with_its_pension_to_date_and_no_rounding_carried_forward()
        {
            using (var context = _company.Open())
            {
                // Changes the row seeded before the test; Single() relies on there being exactly
                // one.
                context.ViewOnlinePayslips.Single().PensionIncTD = 450;
                context.SaveChanges();
            }

            using (var api = _company.OpenApi())
            {
                var result = api.GetController<IExportDocumentsController>().UploadPayslipsAsync(new[] { CompanyDatabase.Employee },
                    ExportDocumentPublishStatus.PENDING, new DateTime(2024, 5, 31), Token, true, true).Result;
                Assert.IsTrue(result.Succeeded, string.Join("; ", result.Messages));
            }

            var stored = Portal.Instance.GetPayslips(_company.CompanyId).Single();
            Assert.AreEqual(450m, (decimal)stored["pensionIncTD"]);
            // The seeded row sets no rounding figure, so the upload is expected to send zero.
            Assert.AreEqual(0m, (decimal)stored["roundingCF"]);
        }

        [TestMethod]
        public void A_fortnightly_employee_is_created_and_updated_on_the_portal_as_paid_every_two_weeks()
        {
            var newcomer = Guid.NewGuid();
            using (var context = _company.Open())
            {
                // Single() throws unless the company has exactly one user row.
                context.SgtblUserNames.Single().AccessFort = 1;
                // IgnoreQueryFilters bypasses any global EF Core filter on employee details, so
                // the seeded employee is found and switched to fortnightly.
                context.SgtblEmployeeDetails.IgnoreQueryFilters().Single().PaymentPeriod = "Fortnightly";
                // Employee reference 2 has no portal employment, so the upload has to create one
                // while it updates the seeded employee's employment.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 2,
                    Uuid = newcomer.ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Fortnightly",
                    PaymentMethod = "BACS",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 2, Forename = "Bea", Surname = "Lowry", WorkStartDate = new DateTime(2020, 4, 6) }
                });
                context.SaveChanges();
            }

            using (var api = _company.OpenApi())
            {
                var result = api.GetController<IExportDocumentsController>().UploadEmployeeDataAsync(new[] { CompanyDatabase.Employee, 2 }, Token, true, true).Result;
                Assert.IsTrue(result.Succeeded, string.Join("; ", result.Messages));
            }

            var employments = Portal.Instance.GetEmployments(_company.CompanyId);
            // Two employments: the existing one updated and the new one created, both with the
            // fortnightly pay frequency.
            Assert.AreEqual(2, employments.Count);
            // The failure text lists every frequency the portal holds, so a wrong mapping shows
            // which value was sent.
            Assert.IsTrue(employments.All(e => (string)e["payFrequency"] == "EVERY_2_WEEK"), string.Join(", ", employments.Select(e => (string)e["payFrequency"])));
        }

        [TestMethod]
        public void P60s_are_read_for_the_employees_with_a_payslip_when_another_has_none()
        {
            using (var context = _company.Open())
            {
                // Employee 2 has no row in the payslip view, unlike the seeded employee.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 2,
                    Uuid = Guid.NewGuid().ToString("B").ToUpperInvariant(),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 2, Forename = "Bea", Surname = "Lowry", WorkStartDate = new DateTime(2020, 4, 6) }
                });
                // Both P60 rows cover the same tax year, so the only difference between the two
                // employees is whether they have a payslip.
                context.SgtblP60data.Add(new SgtblP60data { Reference = CompanyDatabase.Employee, Surname = "Quennell", YearStart = 2023, YearEnd = 2024, TaxGrossTd = 30000 });
                context.SgtblP60data.Add(new SgtblP60data { Reference = 2, Surname = "Lowry", YearStart = 2023, YearEnd = 2024, TaxGrossTd = 20000 });
                context.SaveChanges();
            }

            // Maps the Manager properties onto IPayrollUser by name, giving the context a user
            // without any sign-in.
            var mapper = new Mapper(new MapperConfiguration(c => c.CreateMap<Manager, IPayrollUser>()));
            using (var context = _company.Open())
            {
                // Assigned before the repository is built, so the queries run as this user.
                context.PayrollUser = mapper.Map<IPayrollUser>(new Manager());
                // PreparedData replaces the preparation step, so the repository reads the P60 rows
                // seeded above as they stand.
                var p60s = new P60Repository(new PreparedData(), mapper, context, NullLogger.Instance)
                    .GetByEmployeeReferencesAsync(2024, 1, _company.CompanyId, new[] { CompanyDatabase.Employee, 2 }).Result;
                // Single() fails if employee 2's P60 comes back as well.
                Assert.AreEqual("Quennell", p60s.Single().EmployeeSurname);
            }
        }

        /// <summary>
        /// The P60 data stands in the company database already; the reporting engine, which shows
        /// its errors in a message box, is not run.
        /// </summary>
        private class PreparedData : IDataPreparationOperations
        {
            /// <summary>
            /// Reports success without doing any work, so the repository goes straight on to read
            /// the table.
            /// </summary>
            public IResult PrepareP60Data(int endOfTaxYear) => new Result { Succeeded = true };
        }

        /// <summary>
        /// The payroll manager, who sees every monthly-paid employee.
        /// </summary>
        public class Manager
        {
            /// <summary>
            /// Read by the mapper into the user's security clearance.
            /// </summary>
            public int? SecurityClearance => 9;

            public bool AccessLower => true;

            public bool AccessMonthly => true;
        }

        /// <summary>
        /// The handler gets the proxy in place of the portal operations, so no network is involved.
        /// </summary>
        [TestMethod]
        public void A_new_HR_user_whose_manager_group_grant_is_refused_is_reported_as_failed()
        {
            // The transparent proxy routes every interface call to Invoke below.
            var portal = (IExportDocumentsOperations)new GrantRefusingPortal().GetTransparentProxy();

            var response = new CreateHRUsersHandler(portal, NullLogger.Instance)
                .Handle(new CreateHRUsersRequest(new List<string> { "ann@example.com" }, _company.CompanyId, Token), CancellationToken.None).Result;

            // One refused group grant is enough to make the whole response fail.
            Assert.IsFalse(response.Succeeded);
            // The address is reported as failed even though the proxy created a person for it.
            Assert.AreEqual("ann@example.com", response.FailedUsers.Single());
            Assert.AreEqual(0, response.AddedUsers.Count);
        }

        /// <summary>
        /// A portal that has the HR and Payslips manager groups and no HR users, creates a person
        /// for an address, and refuses to put anyone in a group.
        /// </summary>
        private class GrantRefusingPortal : RealProxy
        {
            /// <summary>
            /// Passing the interface type lets GetTransparentProxy be cast to
            /// IExportDocumentsOperations.
            /// </summary>
            public GrantRefusingPortal() : base(typeof(IExportDocumentsOperations))
            {
            }

            /// <summary>
            /// Dispatches on the method name only and ignores the arguments; each case returns a
            /// completed Task of the type that method declares, so the caller's await gets the
            /// expected result type.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result;
                switch (call.MethodName)
                {
                    case nameof(IExportDocumentsOperations.GetServiceGroupsAsync):
                        // One "Manager" group for each application, so the handler finds both
                        // groups it grants.
                        result = Task.FromResult<IResult<ServiceGroups>>(new Result<ServiceGroups> { Succeeded = true, Data = new ServiceGroups(
                            payslips: new ServiceGroupCollection { Permissions = { new ServiceGroup("1", groupName: "Manager") { Application = "PAYSLIPS" } } },
                            hr: new ServiceGroupCollection { Permissions = { new ServiceGroup("2", groupName: "Manager") { Application = "HR" } } }) });
                        break;
                    case nameof(IExportDocumentsOperations.GetHRUsersAsync):
                        // An empty list means the address is not yet a user, so the handler goes
                        // on to create it.
                        result = Task.FromResult<IResult<List<HRUser>>>(new Result<List<HRUser>> { Succeeded = true, Data = new List<HRUser>() });
                        break;
                    case nameof(IExportDocumentsOperations.CreateHRUserAsync):
                        result = Task.FromResult<IResult<string>>(new Result<string> { Succeeded = true, Data = "person-1" });
                        break;
                    default:
                        // Every other call, including the group grants, fails with one message.
                        result = Task.FromResult<IResult>(new Result { Succeeded = false, Messages = new List<string> { "Refused." } });
                        break;
                }

                // No out arguments: null with a count of 0, together with the caller's call
                // context.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [TestMethod]
        public void A_status_request_without_a_token_leaves_the_stored_registration_status_as_it_was()
        {
            using (var context = _company.Open())
            {
                // The stored status is set to a value that the failed request must leave alone.
                context.SgtblCompanyDetails.Single().CakeSetupStatus = SageHrSetupStatus.InProgress;
                context.SaveChanges();
            }

            using (var api = _company.OpenApi())
            {
                // An empty token makes the request fail before any status could be written.
                var result = api.GetController<IExportDocumentsController>().GetCompanyRegistrationStatusAsync("").Result;
                Assert.IsFalse(result.Succeeded);
            }

            using (var context = _company.Open())
            {
                // Read in a new context after the API is disposed, so this checks what was
                // committed.
                Assert.AreEqual(SageHrSetupStatus.InProgress, context.SgtblCompanyDetails.Single().CakeSetupStatus);
            }
        }

        [TestMethod]
        public void A_historical_payslip_of_an_employee_in_no_pension_scheme_is_uploaded_with_zero_pension_figures()
        {
            // A different payslip id from the current one, so the upload cannot be confused with
            // the seeded current payslip.
            var payslipUuid = Guid.NewGuid();
            using (var context = _company.Open())
            {
                // The payroll's view of an earlier payslip; the employee has no pension rows.
                context.ViewOnlinePayslipsHistorical.Add(new ViewOnlinePayslipsHistorical
                {
                    EmployeeUUID = _company.EmployeeUuid.ToString("B").ToUpperInvariant(),
                    Paye = "123/A456",
                    ProcessPeriod = 1,
                    Reference = CompanyDatabase.Employee,
                    PayslipUUID = payslipUuid.ToString("D"),
                    ProcessDate = new DateTime(2024, 4, 30),
                    Forename = "Ann",
                    Surname = "Quennell",
                    Line1 = "1 High Street",
                    Postcode = "NE1 1AA",
                    Ni = "AB123456C",
                    TaxCode = "1257L",
                    PaymentMethod = "BACS",
                    PaymentPeriod = "Monthly",
                    TotalGross = 2500,
                    TaxPaid = 291.4,
                    NationalInsurance = 179.32,
                    RndNetPay = 2029.28,
                    PaymentReference = 1,
                    PaymentDescription = "Salary",
                    PaymentTotal = 2500
                });
                context.SaveChanges();
            }

            using (var api = _company.OpenApi())
            {
                // The date range covers the historical row's process date.
                var result = api.GetController<IExportDocumentsController>().UploadHistoricalPayslipsAsync(new[] { CompanyDatabase.Employee },
                    new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), Token, true, true).Result;
                Assert.IsTrue(result.Succeeded, string.Join("; ", result.Messages));
                Assert.AreEqual(payslipUuid, Guid.Parse(result.Data.Payslips.Single().Id));
            }

            var stored = Portal.Instance.GetPayslips(_company.CompanyId).Single();
            Assert.AreEqual(2500m, (decimal)stored["totalGross"]);
            // Zero even though the historical row leaves the pension figure unset.
            Assert.AreEqual(0m, (decimal)stored["pensionIncTD"]);
        }
    }
}

/*
 * Four checks on the mapping and serialisation used at the edges of the HR module: P60 export,
 * publish-date JSON, the online documents login, and starter status DTOs. Each test builds its own
 * AutoMapper configuration or JSON options from only the profile or converter it checks, so the
 * tests share no state and can run in any order.
 */
using System;
using System.Text.Json;
using AutoMapper;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Persistence.Profiles;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Presentation;
using P60Document = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Anonymous3;

namespace PayrollEmployees.Tests
{
    /// <summary>
    /// What the HR module sends to the documents service and stores for online documents.
    /// </summary>
    [TestClass]
    public class EmployeesHrMappingTests
    {
        [TestMethod]
        public void EachP60GetsThePeriodOfItsOwnTaxYear()
        {
            var mapper = new MapperConfiguration(c => c.AddProfile<QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles.P60Profile>()).CreateMapper();

            // A year end of 2023 gives the period "2022-2023": the year before, a hyphen, then the
            // year end. Mapping a second document with the same mapper shows the period comes from
            // each source object's own year end.
            var first = mapper.Map<P60Document>(new OnlineP60 { YearEnd = 2023, Status = ExportDocumentPublishStatus.Published });
            var second = mapper.Map<P60Document>(new OnlineP60 { YearEnd = 2024, Status = ExportDocumentPublishStatus.Published });

            Assert.AreEqual("2022-2023", first.Period);
            Assert.AreEqual("2023-2024", second.Period);
        }

        [TestMethod]
        public void APublishDateWithAnOffsetIsWrittenAsTheSameInstantInUtc()
        {
            var options = new JsonSerializerOptions();
            options.Converters.Add(new DateTimeOffsetConverter());

            // 10:00 at +02:00 is 08:00 UTC. The expected text has the offset dropped and a
            // trailing Z, so the converter keeps the instant but not the original offset.
            var json = JsonSerializer.Serialize(new DateTimeOffset(2024, 5, 31, 10, 0, 0, TimeSpan.FromHours(2)), options);

            Assert.AreEqual("\"2024-05-31T08:00:00Z\"", json);
        }

        [TestMethod]
        public void TheOnlineDocumentsAddressIsStoredAsTheOnlineDocumentsLogin()
        {
            var mapper = new MapperConfiguration(c => c.AddProfile<OnlineReportsEmployeeProfile>()).CreateMapper();

            // The two email addresses differ so the assertion can show which one becomes the
            // hosting login.
            var stored = mapper.Map<SgtblEmployeeDetails>(new OnlineReportsEmployee
            {
                Id = Guid.NewGuid(),
                EmailAddress = "ann@home.example",
                OnlineDocumentsEmailAddress = "ann@payslips.example",
                RegisteredForOnlineDocuments = true
            });

            Assert.AreEqual("ann@payslips.example", stored.SgtblEmployeeDocumentHosting.Login);
        }

        [TestMethod]
        public void AStarterStatusMapsToItsDto()
        {
            // AddMaps scans the assembly that holds StarterLeaverStatusDto for profiles, so this
            // test uses whatever map in that assembly covers the domain status type.
            var mapper = new MapperConfiguration(c => c.AddMaps(typeof(StarterLeaverStatusDto).Assembly)).CreateMapper();
            var starterId = Guid.NewGuid();

            var dto = mapper.Map<StarterLeaverStatusDto>(new QuaviTia.Payroll.Domain.Core.Model.StarterLeaverStatus { StarterLeaverId = starterId, StatusType = StatusTypes.Starter, Status = States.Rejected, RejectNote = "Start date not agreed." });

            Assert.AreEqual(starterId, dto.StarterLeaverId);
            Assert.AreEqual(States.Rejected, dto.Status);
            Assert.AreEqual("Start date not agreed.", dto.RejectNote);
        }
    }
}

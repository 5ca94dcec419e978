using System;
using System.IO;
using System.Linq;
using System.Threading;
using GDPR.AppServices.Interfaces;
using GDPR.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;
using SDK.API;
using SDK.AppServices;
using SDK.Launcher;

namespace UI.Tests
{
    /// <summary>
    /// The GDPR screens' ad hoc retrieval page over the GDPR element of an SDK session on a test
    /// company (made as tests/Elements.Tests makes it).
    /// </summary>
    [TestClass]
    public class GDPRScreenTests
    {
        private string _folder;
        private string _databaseFile;

        [TestInitialize]
        public void CreateCompany()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            _databaseFile = Path.Combine(_folder, "PAYROLL.MDB");
            File.WriteAllText(Path.Combine(_folder, "secure.mdw"), string.Empty);

            using (var context = new ModelContext(_databaseFile, Path.Combine(_folder, "secure.mdw")))
            {
                context.Database.EnsureCreated();
                context.SgtblUserNames.Add(new SgtblUserNames { Reference = 1, UserName = "MANAGER", Password = "letmein", SecurityClearance = 0, Uuid = Guid.NewGuid().ToString("B") });
                context.SgtblCompanyAddress.Add(new SgtblCompanyAddress { Id = 1, Name = "Test Company" });
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1 });
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = Guid.NewGuid().ToString("B"),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2015, 4, 6) }
                });
                context.SaveChanges();
            }
        }

        [TestCleanup]
        public void DeleteCompany()
        {
            Directory.Delete(_folder, true);
        }

        [TestMethod]
        public void An_ad_hoc_search_shows_each_term_with_its_match_count_and_the_matching_fields()
        {
            var company = new ClientCompany { DataFolder = _folder + Path.DirectorySeparatorChar, Path = _databaseFile, Name = "Test Company" };
            using (var api = Api.GetOrCreateApi(new ClientLogin { Company = company, UserName = "MANAGER", Password = "letmein", PayrollMdwPath = _folder }))
            {
                var page = new AdHocAccessRequestViewModel(null, api.Get<IGDPRAppService>(), null, null);

                // Typing into the one blank box offers another.
                page.SearchQueries[0].SearchText = "quennell";
                Assert.AreEqual(2, page.SearchQueries.Count);
                Assert.IsTrue(page.SearchCommand.CanExecute(null));

                page.SearchCommand.Execute(null);
                Assert.AreEqual(SelectedView.AdHocSearching, page.CurrentSelectedView);
                var until = DateTime.Now.AddMinutes(1);
                while (page.CurrentSelectedView == SelectedView.AdHocSearching && DateTime.Now < until)
                    Thread.Sleep(50);

                Assert.AreEqual(SelectedView.AdHocResults, page.CurrentSelectedView);
                CollectionAssert.AreEqual(new[] { "quennell", "1" }, page.SelectedResult.Key);
                Assert.AreEqual("Employee Record 1|Surname|Quennell",
                    string.Join(";", page.SelectedResult.Value.Select(r => r.Area + "|" + r.Column + "|" + r.ActualResult)));

                // Nothing is ticked yet, so there is nothing to print; the header box ticks every row.
                Assert.IsFalse(page.AdHocPrintCommand.CanExecute(null));
                page.AreAllSelected = true;
                Assert.IsTrue(page.SelectedResult.Value.All(r => r.IsSelected));
                Assert.IsTrue(page.AdHocPrintCommand.CanExecute(null));
            }
        }
    }
}

/*
 * Tests two GDPR view models over a real SDK session on a temporary company with one employee. The
 * ad hoc test types a search term, runs the search and waits for the page to leave its searching
 * view. It then checks the grouped result and that ticking rows enables printing. The data check
 * test runs a find with one date, changes the picker afterwards, then reads the page's non-public
 * report data by reflection. The report rows must carry the date that was searched.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using GDPR.AppServices.Interfaces;
using GDPR.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using QuaviTia.Payroll.Persistence.Models;

namespace UI.Tests
{
    /// <summary>
    /// The GDPR screens' ad hoc retrieval page over the GDPR element of an SDK session on a test
    /// company.
    /// </summary>
    [TestClass]
    public class GDPRScreenTests
    {
        [TestMethod]
        public void An_ad_hoc_search_shows_each_term_with_its_match_count_and_the_matching_fields()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1 });
                // A single employee whose surname is the search term, so exactly one field is
                // expected to match.
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = Guid.NewGuid().ToString("B"),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2015, 4, 6) }
                });
            }))
            using (var api = company.Login())
            {
                // The page is built over the session's GDPR service; its other dependencies are
                // passed as null.
                var page = new AdHocAccessRequestViewModel(null, api.Get<IGDPRAppService>(), null, null);

                // Typing into the one blank box offers another.
                page.SearchQueries[0].SearchText = "quennell";
                // Filling the only blank query box adds a second, empty one.
                Assert.AreEqual(2, page.SearchQueries.Count);
                Assert.IsTrue(page.SearchCommand.CanExecute(null));

                page.SearchCommand.Execute(null);
                // Straight after Execute the page shows its searching view, so the search finishes
                // asynchronously.
                Assert.AreEqual(SelectedView.AdHocSearching, page.CurrentSelectedView);
                // Polls every 50 ms for up to one minute.
                OnlineServices.WaitUntil(() => page.CurrentSelectedView != SelectedView.AdHocSearching);

                Assert.AreEqual(SelectedView.AdHocResults, page.CurrentSelectedView);
                // The result's key pairs the search term with its match count.
                CollectionAssert.AreEqual(new[] { "quennell", "1" }, page.SelectedResult.Key);
                // The result's value holds one row per matching field, giving its area, column and
                // stored value.
                Assert.AreEqual("Employee Record 1|Surname|Quennell",
                    string.Join(";", page.SelectedResult.Value.Select(r => r.Area + "|" + r.Column + "|" + r.ActualResult)));

                // Nothing is ticked yet, so there is nothing to print; the header box ticks every row.
                Assert.IsFalse(page.AdHocPrintCommand.CanExecute(null));
                // The header box ticks every result row at once.
                page.AreAllSelected = true;
                Assert.IsTrue(page.SelectedResult.Value.All(r => r.IsSelected));
                Assert.IsTrue(page.AdHocPrintCommand.CanExecute(null));
            }
        }

        [TestMethod]
        public void The_data_check_report_shows_the_date_searched_after_the_date_picker_changes()
        {
            using (var company = new CompanyDatabase(context =>
            {
                context.SgtblCompanyDetails.Add(new SgtblCompanyDetails { Id = 1 });
                context.SgtblEmployeeDetails.Add(new SgtblEmployeeDetails
                {
                    Reference = 1,
                    Uuid = Guid.NewGuid().ToString("B"),
                    PaymentPeriod = "Monthly",
                    Sensitivity = 0,
                    SgtblEmployeePersonal = new SgtblEmployeePersonal { Reference = 1, Forename = "Ann", Surname = "Quennell", WorkStartDate = new DateTime(2015, 4, 6) }
                });
            }))
            using (var api = company.Login())
            {
                var page = new DataCheckViewModel(null, null, api.Get<IGDPRAppService>(), null, null);

                // Ann started before the date searched and has no processing since.
                page.SelectedDate = new DateTime(2020, 1, 1);
                // The find runs with the first date, and the picker is moved only after results
                // have loaded.
                page.FindCommand.Execute(null);
                OnlineServices.WaitUntil(() => page.AllItems != null);
                page.SelectedDate = new DateTime(2021, 6, 1);

                // GetReportData is non-public, so it is reached by reflection; its result is cast
                // to the collection type the report takes.
                var rows = (Collection<Reporting.AppServices.Interfaces.AdditionalReportDataDTO>)typeof(DataCheckViewModel)
                    .GetMethod("GetReportData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
                Assert.IsTrue(rows.Any());
                // Every row keeps the date the find used, not the picker's later value.
                Assert.IsTrue(rows.All(r => r.Date1 == new DateTime(2020, 1, 1)));
            }
        }
    }
}

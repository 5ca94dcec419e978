/*
 * Tests two shared Common.UI pieces: FilterDTO, whose static Items list is shared by every filter
 * of a row type, and TaskCollection, which with rules enforced keeps later tasks disabled and
 * renumbers them as tasks are removed.
 */
using System.Collections.Generic;
using System.Linq;
using Common.UI;
using Common.UI.Workflow.WorkflowModel;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UI.Tests
{
    /// <summary>
    /// The shared pieces of the screens in Common.UI: grid filters and workflow task lists.
    /// </summary>
    [TestClass]
    public class CommonUITests
    {
        private class Row
        {
            public string Name { get; set; }
        }

        [TestMethod]
        public void Every_filter_counts_the_new_items_after_the_list_is_replaced()
        {
            // Items is static, so it is set on the type and read by every FilterDTO<Row>.
            FilterDTO<Row>.Items = new List<Row> { new Row { Name = "a" } };
            var all = new FilterDTO<Row> { Name = "All", Filter = l => l.ToList() };
            var named = new FilterDTO<Row> { Name = "b", Filter = l => l.Where(r => r.Name == "b").ToList() };
            all.ApplyFilter();
            named.ApplyFilter();

            // Replacing the list after both filters have run means each must filter the new list:
            // 2 rows for "All" and 2 for "b", not their earlier results.
            FilterDTO<Row>.Items = new List<Row> { new Row { Name = "b" }, new Row { Name = "b" } };

            Assert.AreEqual(2, all.ApplyFilter().Count());
            Assert.AreEqual(2, named.ApplyFilter().Count());
        }

        [TestMethod]
        public void With_rules_enforced_the_next_task_is_enabled_when_the_first_is_removed()
        {
            var first = new Task(TaskEnum.GrantAccess);
            var second = new Task(TaskEnum.SetupPensionSchemes);
            // true enforces the rules, so the second task stays disabled while the first is in the
            // list.
            var tasks = new TaskCollection(true) { first, second };
            Assert.IsFalse(second.IsEnabled);

            tasks.Remove(first);

            Assert.IsTrue(second.IsEnabled);
            // After the removal the remaining task is numbered 1.
            Assert.AreEqual(1, second.Number);
        }
    }
}

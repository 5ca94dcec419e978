/*
 * Runs the custom WinForms List control inside a shown Form. The tests check grouping by a bound
 * property, expanding a group, writing a value that does not convert to a bound int, mouse
 * selection, and sorting under the column header. Each test makes unhandled exceptions throw and
 * adds columns whose DisplayMember names a property of the row type. It shows the form so the
 * control has a handle, then reads the result through VisibleRows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelneLor.Common.Collections;
using BelneLor.Common.Controls;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Platform.Tests
{
    [TestClass]
    public class BelneLorListTests
    {
        /// <summary>
        /// Row type for the grouping and sorting tests; Department is the GroupMember and may be
        /// null.
        /// </summary>
        public class Employee
        {
            public Employee(string name, string department) { Name = name; Department = department; }
            public string Name { get; set; }
            public string Department { get; set; }
        }

        /// <summary>
        /// Row type with an int property, so a string written to its cell must convert or be
        /// refused.
        /// </summary>
        public class Allowance
        {
            public string Name { get; set; }
            public int Days { get; set; }
        }

        // The list finds a column's property through the source's typed indexer.
        public class EmployeeList : BindingArrayList
        {
            public new Employee this[int index] { get { return (Employee) base[index]; } set { base[index] = value; } }
        }

        /// <summary>
        /// Returns the text of visible items in Items order. Group captions are items too, so the
        /// result mixes captions with whichever members are shown.
        /// </summary>
        private static List<string> VisibleRows(List list)
        {
            var rows = new List<string>();
            foreach (ListItem item in list.Items)
                if (item.Visible)
                    rows.Add(item.Text);
            return rows;
        }

        [TestMethod]
        public void GroupingShowsOneCaptionPerDepartmentAndExpandingShowsItsMembers()
        {
            // A fault while the list paints fails the test instead of being swallowed.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            using (var form = new Form())
            {
                var list = new List { Dock = DockStyle.Fill };
                list.Columns.Add(new ListColumn { Caption = "Name", DisplayMember = "Name", Width = 120 });
                list.Columns.Add(new ListColumn { Caption = "Department", DisplayMember = "Department", Width = 120 });
                form.Controls.Add(list);
                form.Show();

                // Captions follow the order in which each department first appears: Alice puts
                // Sales first and Bob puts Payroll second, which is not alphabetical. The count
                // reads "item" for one and "items" otherwise.
                list.GroupMember = "Department";
                list.DataSource = new List<Employee>
                {
                    new Employee("Alice", "Sales"),
                    new Employee("Bob", "Payroll"),
                    new Employee("Carol", "Sales"),
                };
                list.Refresh();

                CollectionAssert.AreEqual(new[] { "Sales (2 items)", "Payroll (1 item)" }, VisibleRows(list));

                // Expanding the first caption shows Alice and Carol in source order, ahead of the
                // still-collapsed Payroll caption.
                list.Items[0].Expanded = true;
                list.Refresh();

                CollectionAssert.AreEqual(new[] { "Sales (2 items)", "Alice", "Carol", "Payroll (1 item)" }, VisibleRows(list));
            }
        }

        [TestMethod]
        public void AnEmployeeWithNoDepartmentIsGroupedUnderAnEmptyCaption()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            using (var form = new Form())
            {
                var list = new List { Dock = DockStyle.Fill };
                list.Columns.Add(new ListColumn { Caption = "Name", DisplayMember = "Name", Width = 120 });
                list.Columns.Add(new ListColumn { Caption = "Department", DisplayMember = "Department", Width = 120 });
                form.Controls.Add(list);
                form.Show();

                list.GroupMember = "Department";
                // Eve's null Department becomes an empty group name, so her caption is only the
                // count after a leading space.
                list.DataSource = new List<Employee> { new Employee("Alice", "Sales"), new Employee("Eve", null) };
                list.Refresh();

                CollectionAssert.AreEqual(new[] { "Sales (1 item)", " (1 item)" }, VisibleRows(list));
            }
        }

        [TestMethod]
        public void ACellValueThatDoesNotConvertLeavesTheBoundNumberAsItWas()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            using (var form = new Form())
            {
                var list = new List { Dock = DockStyle.Fill };
                list.Columns.Add(new ListColumn { Caption = "Name", DisplayMember = "Name", Width = 120 });
                list.Columns.Add(new ListColumn { Caption = "Days", DisplayMember = "Days", Width = 60 });
                form.Controls.Add(list);
                var allowances = new List<Allowance> { new Allowance { Name = "Alice", Days = 20 } };
                list.DataSource = allowances;
                form.Show();
                bool reported = false;
                // The handler records that the event fired and sets Cancel. The test then expects
                // Days to keep 20 after "twenty" is written.
                list.SetValueException += (sender, e) => { reported = true; e.Cancel = true; };

                // What the grid writes back when the user types a word into the number cell.
                list.Items[0].SubItems[1].Value = "twenty";

                Assert.AreEqual(20, allowances[0].Days);
                Assert.IsTrue(reported);
            }
        }

        [TestMethod]
        public void AClickedRowIsSelectedASelectedRowReplacesItAndADescendingSortUnderTheHeaderReversesTheRows()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            using (var form = new Form())
            {
                var list = new List { Dock = DockStyle.Fill };
                list.Columns.Add(new ListColumn { Caption = "Name", DisplayMember = "Name", Width = 120 });
                form.Controls.Add(list);
                // This test binds an EmployeeList rather than a List<Employee>, so sorting works
                // on a BindingArrayList source.
                var employees = new EmployeeList();
                employees.AddRange(new[] { new Employee("Alice", "Sales"), new Employee("Bob", "Payroll"), new Employee("Dan", "Sales") });
                list.DataSource = employees;
                form.Show();

                // A mouse-down on the first row selects it; the list selects one row at a time.
                Rectangle row = list.GetItemRect(0);
                // lParam packs the client point with y in the high 16 bits and x in the low 16,
                // aiming at the row's vertical middle and 5 pixels in from its left. For example,
                // a row with Top 20 and Height 16 gives (28 << 16) | (Left + 5).
                var down = Message.Create(list.Handle, 0x0201 /* WM_LBUTTONDOWN */, (IntPtr)1, (IntPtr)(((row.Top + row.Height / 2) << 16) | (row.Left + 5)));
                // WndProc is protected, so reflection delivers the message at once, with no real
                // mouse and no trip through the message queue.
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { down });
                CollectionAssert.AreEqual(new[] { list.Items[0] }, list.SelectedItems);
                // Selecting the second item through its property drops the first, as the one-item
                // SelectedItems shows.
                list.Items[1].Selected = true;
                CollectionAssert.AreEqual(new[] { list.Items[1] }, list.SelectedItems);

                // The header sits at the control's top-left, so the point (5, 5) lands on a Header
                // child.
                Assert.IsInstanceOfType(list.GetChildAtPoint(new Point(5, 5), GetChildAtPointSkip.Invisible), typeof(Header));
                list.Sort(0, ListSortDirection.Descending);
                Application.DoEvents(); // the source reports its new order through the form's message loop
                CollectionAssert.AreEqual(new[] { "Dan", "Bob", "Alice" }, VisibleRows(list));
            }
        }
    }
}

/*
 * Links a user reference to a task, with an optional reminder flag and a navigation to the task.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
	public class SgtblPayrollTasksUsers
    {
        public int UserRef { get; set; }
        public int TaskRef { get; set; }
        public bool? ReminderOnDesktop { get; set; }

        public virtual SgtblPayrollTasks TaskRefNavigation { get; set; }
    }
}

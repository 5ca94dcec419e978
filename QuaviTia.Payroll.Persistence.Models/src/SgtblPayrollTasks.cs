/*
 * Stores a payroll task with its due, reminder and completion times and the users linked to it.
 * The constructor starts that user collection empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
	public class SgtblPayrollTasks
    {
        public SgtblPayrollTasks()
        {
            SgtblPayrollTasksUsers = new HashSet<SgtblPayrollTasksUsers>();
        }

        public int Reference { get; set; }
        public string Description { get; set; }
        public bool UseSystemDate { get; set; }
        public DateTime? DueDate { get; set; }
        /// <summary>
        /// Recurrence is a nullable int with no range check, and the class itself schedules
        /// nothing.
        /// </summary>
        public int? Recurrence { get; set; }
        public DateTime? ReminderDateTime { get; set; }
        public DateTime? CompleteDateTime { get; set; }
        public string Notes { get; set; }

        public virtual ICollection<SgtblPayrollTasksUsers> SgtblPayrollTasksUsers { get; set; }
    }
}

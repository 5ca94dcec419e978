/*
 * Groups one employee's approved timesheet data as a list of entries, each holding record DTOs, an
 * optional note and an optional date. AllRecords and Notes are rebuilt from Data on every read, so
 * they always reflect the current list, while the EmployeeId setter normalises the identifier into
 * brace-wrapped form.
 */
using ImportTimesheets.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ImportTimesheets.AppServices.Helpers
{
    internal class ApprovedTimesheetSummary
    {
        private string employeeId;
        /// <summary>
        /// The setter adds a brace only on the side that lacks one, so "abc" becomes "{abc}",
        /// "{abc" becomes "{abc}" and "{abc}" is stored unchanged; the value must be non-null
        /// because StartsWith is called on it directly.
        /// </summary>
        public string EmployeeId
        {
            get => employeeId;
            set
            {
                employeeId = value;
                if (!employeeId.StartsWith("{"))
                {
                    employeeId = "{" + employeeId;
                }

                if (!employeeId.EndsWith("}"))
                {
                    employeeId = employeeId + "}";
                }
            }
        }

        public List<TimesheetRecordDto> AllRecords
        {
            get
            {
                // A new list is built on each read, so adding to or removing from the result never
                // changes Data; a null Data yields an empty list.
                var result = new List<TimesheetRecordDto>();
                if (Data != null)
                {
                    result.AddRange(Data.SelectMany(d => d.Records).ToList());
                }
                return result;
            }
        }

        public string Notes
        {
            get
            {
                var sb = new StringBuilder();
                if (Data != null)
                {
                    // Entries with a null or empty Note are skipped and the rest are ordered
                    // newest SummaryDate first; entries with a null SummaryDate sort last because
                    // null compares lower than any date. Each note ends with a line break, and the
                    // result is an empty string when Data is null or holds no notes.
                    foreach (var d in Data.Where(ef => !string.IsNullOrEmpty(ef.Note)).OrderByDescending(ef => ef.SummaryDate))
                    {
                        sb.AppendLine(d.Note);
                    }
                }

                return sb.ToString();
            }
        }

        public List<ApprovedTimesheetSummaryData> Data { get; set; }

        internal class ApprovedTimesheetSummaryData
        {
            public TimesheetRecordDto[] Records { get; set; }
            public string Note { get; set; }
            public DateTime? SummaryDate { get; set; }
        }
    }
}

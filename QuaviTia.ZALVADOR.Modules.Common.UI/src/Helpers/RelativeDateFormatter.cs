/*
 * Formats a date relative to the current day: the "today" or "yesterday" text, the weekday name
 * within the last week, or otherwise day and month. That text and the date are then passed into a
 * composite format string.
 */
using System;

namespace Common.UI.Helpers
{
    public class RelativeDateFormatter
    {
        private readonly string _format = string.Empty;
        private readonly string _today = string.Empty;
        private readonly string _yesterday = string.Empty;

        public RelativeDateFormatter(string format, string today, string yesterday)
        {
            _format = format;
            _today = today;
            _yesterday = yesterday;
        }

        public string GetFormattedDate(DateTime? nullable)
        {
            if (!(nullable.HasValue)) return string.Empty;

            var dt =  nullable.Value;

            var dateString = string.Format("{0:d MMMM}", dt);
            var now = DateTime.Now;
            // Only calendar dates are compared, so the time of day has no effect.
            if (now.Date == dt.Date)
            {
                dateString = _today;
            }
            else if (now.Date.Subtract(dt.Date).Days == 1)
            {
                dateString = _yesterday;
            }
            else if (now.Date.Subtract(dt.Date).Days < 7)
            {
                dateString = string.Format("{0:dddd}", dt);
            }
            // In the format, {0} is the relative text and {1} the original DateTime, so the format
            // can still show its time.
            return string.Format(_format, dateString, dt );
        }
    }
}

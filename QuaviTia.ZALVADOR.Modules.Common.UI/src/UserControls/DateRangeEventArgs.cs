/*
 * Carries the start and end of a chosen date range; either bound may be null when it is missing.
 */
namespace Common.UI.UserControls
{
    using System;

    public class DateRangeEventArgs : EventArgs
    {
        public DateRangeEventArgs(DateTime? startDate, DateTime? endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}

using Common.UI;

namespace ED.UI.Helpers
{
    /// <summary>
    /// Fits the set-up steps to the state read from the online service.
    /// </summary>
    public static class PrerequisiteItemDecorator
    {
        /// <summary>
        /// The holiday entitlement step is complete while the payslips show holiday entitlement,
        /// and its button hides or shows it. While the setting could not be read (Unavailable) the
        /// button is disabled.
        /// </summary>
        public static PrerequisiteItem DecorateDisplayHolidayPrerequisiteItem(PrerequisiteItem item, HolidayStatus status)
        {
            item.ActionComplete = status == HolidayStatus.Show;
            item.EnableDoItNow = status != HolidayStatus.Unavailable;
            item.ButtonText = status == HolidayStatus.Show ? "Hide" : "Show";
            return item;
        }
    }
}

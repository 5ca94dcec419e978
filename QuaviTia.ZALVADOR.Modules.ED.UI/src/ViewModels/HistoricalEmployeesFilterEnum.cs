/*
 * Pay-frequency filters, each with a display Description. Only FourWeekly's Description, "Four
 * Weekly", differs from its member name.
 */
using System.ComponentModel;

namespace ED.UI.ViewModels
{
    public enum HistoricalEmployeesFilterEnum
    {
        [Description("All")]
        All = 0,
        [Description("Monthly")]
        Monthly = 1,
        [Description("Weekly")]
        Weekly = 2,
        [Description("Four Weekly")]
        FourWeekly = 3,
        [Description("Fortnightly")]
        Fortnightly = 4
    }
}

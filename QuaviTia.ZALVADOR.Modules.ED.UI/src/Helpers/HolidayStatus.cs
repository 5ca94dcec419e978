/*
 * Three display states, Hide, Show and Unavailable; Hide is the zero default.
 */
namespace ED.UI.Helpers
{
    public enum HolidayStatus
    {
        Hide = 0,
        Show = 1,
        Unavailable = 2
    }
}

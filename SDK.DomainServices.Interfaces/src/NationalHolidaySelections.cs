using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The regions whose bank holidays a company observes, stored as the number each region is
    /// written as.
    /// </summary>
    [DefaultValue(NotSet)]
    public enum NationalHolidaySelections
    {
        [Description("Not Set")]
        NotSet = 0,

        [Description("Not Set")]
        NoSelection = NotSet,

        [Description("England")]
        England = 1,

        [Description("Wales")]
        Wales = 2,

        [Description("Northern Ireland")]
        Northern_Ireland = 4,

        [Description("Scotland")]
        Scotland = 8,

        [Description("Isle Of Man")]
        Isle_Of_Man = 16
    }
}

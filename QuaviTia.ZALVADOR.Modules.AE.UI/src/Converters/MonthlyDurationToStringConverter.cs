using Common.UI;
using Common.UI.Interfaces;
using UK.Payroll.Common.Theme.Converters;

namespace AE.UI.Converters
{
    /// <summary>
    /// This converter is used to Convert an MonthlyDuration to its Description
    /// </summary>
    public class MonthlyDurationToStringConverter : EnumToDescriptionConverter<MonthlyDuration> { }
}

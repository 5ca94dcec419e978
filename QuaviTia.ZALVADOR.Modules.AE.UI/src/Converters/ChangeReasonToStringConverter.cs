using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme.Converters;

namespace AE.UI.Converters
{
    /// <summary>
    /// This converter is used to Convert an ChangeReason to its Description
    /// </summary>
    public class ChangeReasonToStringConverter : EnumToDescriptionConverter<ChangeReason> { }
}

/*
 * Displays a PostponementReason value as its description for data binding.
 */
using AECommon.Wrappers.Enumerations;
using UK.Payroll.Common.Theme.Converters;

namespace AE.UI.Converters
{
    public class PostponementReasonToStringConverter : EnumToDescriptionConverter<PostponementReason> { }
}

/*
 * Displays a JobHolderStatus value as its description text, using the shared converter.
 */
using Common.UI;
using Common.UI.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme.Converters;

namespace AE.UI.Converters
{
    public class JobHolderStatusToStringConverter : EnumToDescriptionConverter<JobHolderStatus> { }
}

/*
 * Displays an ImportType value as its description text for binding.
 */
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme.Converters;

namespace AE.UI.Converters
{
    public class ImportTypeToStringConverter : EnumToDescriptionConverter<ImportType> { }
}

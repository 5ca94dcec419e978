/*
 * Shows an AEInformationGiven value as its description text via the shared enum-description
 * converter.
 */
using Common.UI;
using Common.UI.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme.Converters;
using SDK.API.Interfaces.Enumerations;

namespace AE.UI.Converters
{
    public class AEInformationGivenToStringConverter : EnumToDescriptionConverter<AEInformationGiven> { }
}

/*
 * Turns an AccessRights enum value into its description text through the generic
 * enum-to-description converter.
 */
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme.Converters;

namespace AECommon.Converters
{
    public class AccessRightToStringConverter : EnumToDescriptionConverter<AccessRights>
    {
        public AccessRightToStringConverter()
        {
        }
    }
}

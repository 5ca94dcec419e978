/*
 * Specialises the generic enum-to-description converter for AccessRights and adds nothing of its
 * own.
 */
using Druid.MVVM.WPF.Converters;
using SDK.API.Interfaces.Enumerations;

namespace ED.UI.Converters
{
    public class AccessRightToStringConverter : EnumToDescriptionConverter<AccessRights>
    {

    }
}

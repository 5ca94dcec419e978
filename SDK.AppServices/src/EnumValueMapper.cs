namespace SDK.AppServices
{
    using System.ComponentModel;
    using Omu.ValueInjecter; 
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.API.Interfaces;

    /// <summary>
    /// Maps enum properties with the same name
    /// </summary>
    public class EnumValueMapper : SmartConventionInjection
    {

        /// <summary>
        /// Determines if to use an Injection
        /// </summary>
        /// <param name="c">The secondary proper</param>
        /// <returns>True if Injection to be used</returns>
        protected override bool Match(SmartConventionInfo c)
        {
            // Both sides must be enums with the same property name; the enum types themselves may
            // differ.
            return c.SourceProp.Name == c.TargetProp.Name
                && c.SourceProp.PropertyType.IsEnum  && c.TargetProp.PropertyType.IsEnum;
        }

        protected override void SetValue(PropertyDescriptor prop, object component, object value)
        {
            // The value is passed as its int, so the two enums are matched by number, not by
            // member name; an enum whose underlying type is not int makes this cast throw.
            prop.SetValue(component, (int)value);
        }
    }
}

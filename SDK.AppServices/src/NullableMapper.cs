namespace SDK.AppServices
{
    using System;
    using System.ComponentModel;
    using Omu.ValueInjecter; 
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.API.Interfaces;

    /// <summary>
    /// Maps by same name and same or nullable type
    /// </summary>
    public class NullableMapper : SmartConventionInjection
    {

        /// <summary>
        /// Determines if to use an Injection
        /// </summary>
        /// <param name="c">The secondary proper</param>
        /// <returns>True if Injection to be used</returns>
        protected override bool Match(SmartConventionInfo c)
        {
            // Matches the same name where the types are equal or differ only by Nullable, such as
            // int to int? or int? to int.
            return c.SourceProp.Name == c.TargetProp.Name 
               && ( c.SourceProp.PropertyType == c.TargetProp.PropertyType
                    || c.SourceProp.PropertyType == Nullable.GetUnderlyingType(c.TargetProp.PropertyType)
                    || Nullable.GetUnderlyingType(c.SourceProp.PropertyType) == c.TargetProp.PropertyType);
        }

        protected override void SetValue(PropertyDescriptor prop, object component, object value)
        {
            // A null from an int? source written to an int target is not converted here.
            prop.SetValue(component, value);
        }
    }
}

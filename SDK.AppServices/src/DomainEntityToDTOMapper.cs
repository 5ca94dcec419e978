using Omu.ValueInjecter;
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices
{
    public class DomainEntityToDTOMapper : SmartConventionInjection
    {
        protected override bool Match(SmartConventionInfo c)
        {
            // Only properties whose types implement the domain-entity and DTO interfaces are
            // matched, so plain properties fall through to the other mappers.
            if (c.SourceProp.PropertyType.GetInterface("IDomainEntity", ignoreCase: false) != null && c.TargetProp.PropertyType.GetInterface("IDTO") != null)
            {
                return true;
            }

            return false;
        }

        protected override void SetValue(System.ComponentModel.PropertyDescriptor prop, object component, object value)
        {
            if (value != null)
            {
                // Builds a fresh DTO of the target property's type, copies matching properties,
                // then overlays the client identifier and parent identifier, and sets it on the
                // target property. A null source leaves the target property untouched; the source
                // must implement IProjectedDomainEntity or the cast throws.
                prop.SetValue(component, StaticValueInjecter.InjectFrom(StaticValueInjecter.InjectFrom(StaticValueInjecter.InjectFrom((IDTO)System.Activator.CreateInstance(prop.PropertyType), new[] { value }), new IdentifierToClientMapper((IProjectedDomainEntity)value), new[] { value }), new ParentIdentifierToClientMapper((IProjectedDomainEntity)value), new[] { value }));
            }
        }
    }
}

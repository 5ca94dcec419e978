// Stand-in for SmartConventionInjection, the base of the SDK's property mappers. No package here
// holds it (it was never a type of the Omu.ValueInjecter package), so it sits beside the
// ValueInjecter types it builds on: Match decides on the two property descriptors, and SetValue
// writes the source value onto the matched target property.
using System.ComponentModel;

namespace Omu.ValueInjecter
{
    public abstract class SmartConventionInjection : ValueInjection
    {
        protected abstract bool Match(SmartConventionInfo c);

        protected virtual void SetValue(PropertyDescriptor prop, object component, object value)
        {
            prop.SetValue(component, value);
        }

        protected override void Inject(object source, object target)
        {
            var targetProps = TypeDescriptor.GetProperties(target);
            foreach (PropertyDescriptor s in TypeDescriptor.GetProperties(source))
            {
                foreach (PropertyDescriptor t in targetProps)
                {
                    if (!t.IsReadOnly && Match(new SmartConventionInfo { SourceProp = s, TargetProp = t }))
                    {
                        SetValue(t, target, s.GetValue(source));
                    }
                }
            }
        }
    }

    public class SmartConventionInfo
    {
        public PropertyDescriptor SourceProp { get; set; }

        public PropertyDescriptor TargetProp { get; set; }
    }
}

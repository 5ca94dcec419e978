// Stand-in for Omu.ValueInjecter's injection contracts (the package is not served here): an
// injection maps the values of a source object onto a target object.
using System.ComponentModel;

namespace Omu.ValueInjecter
{
    public interface IValueInjection
    {
        object Map(object source, object target);
    }

    public abstract class ValueInjection : IValueInjection
    {
        public object Map(object source, object target)
        {
            Inject(source, target);
            return target;
        }

        protected abstract void Inject(object source, object target);
    }

    /// <summary>The default injection: same property name and same type; read-only targets are left alone.</summary>
    internal class LoopValueInjection : ValueInjection
    {
        protected override void Inject(object source, object target)
        {
            var sourceProps = TypeDescriptor.GetProperties(source);
            foreach (PropertyDescriptor t in TypeDescriptor.GetProperties(target))
            {
                var s = sourceProps.Find(t.Name, false);
                if (s != null && !t.IsReadOnly && s.PropertyType == t.PropertyType)
                {
                    t.SetValue(target, s.GetValue(source));
                }
            }
        }
    }
}

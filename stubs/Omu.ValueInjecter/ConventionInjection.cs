// Stand-in for Omu.ValueInjecter's ConventionInjection (the package is not served here): for each
// source/target property pair that Match accepts, the target property gets SetValue's result.
using System;
using System.ComponentModel;

namespace Omu.ValueInjecter
{
    public abstract class ConventionInjection : ValueInjection
    {
        protected abstract bool Match(ConventionInfo c);

        protected virtual object SetValue(ConventionInfo c)
        {
            return c.SourceProp.Value;
        }

        protected override void Inject(object source, object target)
        {
            var targetProps = TypeDescriptor.GetProperties(target);
            foreach (PropertyDescriptor s in TypeDescriptor.GetProperties(source))
            {
                var sourceProp = new ConventionInfo.PropInfo { Name = s.Name, Type = s.PropertyType, Value = s.GetValue(source) };
                foreach (PropertyDescriptor t in targetProps)
                {
                    if (t.IsReadOnly)
                    {
                        continue;
                    }
                    var c = new ConventionInfo
                    {
                        SourceProp = sourceProp,
                        TargetProp = new ConventionInfo.PropInfo { Name = t.Name, Type = t.PropertyType, Value = t.GetValue(target) }
                    };
                    if (Match(c))
                    {
                        t.SetValue(target, SetValue(c));
                    }
                }
            }
        }
    }

    /// <summary>One source/target property pair, with their current values.</summary>
    public class ConventionInfo
    {
        /// <summary>
        /// ValueInjecter's ConventionInfo also carries the source and target objects' types and
        /// values. In this stub, Match gets only the two property pairs.
        /// </summary>
        public PropInfo SourceProp { get; set; }

        public PropInfo TargetProp { get; set; }

        public class PropInfo
        {
            public string Name { get; set; }

            public Type Type { get; set; }

            public object Value { get; set; }
        }
    }
}

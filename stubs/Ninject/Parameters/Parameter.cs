// Stand-in for Ninject's parameters (the Ninject package is not served here): named values handed
// to a resolution; a ConstructorArgument fills the constructor parameter of the same name.
using System;
using Ninject.Activation;
using Ninject.Planning.Targets;

namespace Ninject.Parameters
{
    public interface IParameter
    {
        string Name { get; }

        /// <summary>True when the parameter also applies to the resolutions nested in this one.</summary>
        bool ShouldInherit { get; }

        object GetValue(IContext context, ITarget target);
    }

    public class Parameter : IParameter
    {
        public Parameter(string name, object value, bool shouldInherit)
            : this(name, (context, target) => value, shouldInherit)
        {
        }

        public Parameter(string name, Func<IContext, object> valueCallback, bool shouldInherit)
            : this(name, (context, target) => valueCallback(context), shouldInherit)
        {
        }

        public Parameter(string name, Func<IContext, ITarget, object> valueCallback, bool shouldInherit)
        {
            Name = name;
            ValueCallback = valueCallback;
            ShouldInherit = shouldInherit;
        }

        public string Name { get; }

        public bool ShouldInherit { get; }

        public Func<IContext, ITarget, object> ValueCallback { get; }

        public object GetValue(IContext context, ITarget target)
        {
            return ValueCallback(context, target);
        }
    }

    public class ConstructorArgument : Parameter
    {
        public ConstructorArgument(string name, Func<IContext, object> valueCallback)
            : base(name, valueCallback, false)
        {
        }

        public ConstructorArgument(string name, Func<IContext, ITarget, object> valueCallback)
            : base(name, valueCallback, false)
        {
        }

        public ConstructorArgument(string name, Func<IContext, ITarget, object> valueCallback, bool shouldInherit)
            : base(name, valueCallback, shouldInherit)
        {
        }
    }
}

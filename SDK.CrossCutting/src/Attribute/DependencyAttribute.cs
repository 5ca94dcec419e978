using System;

namespace SDK.CrossCutting.Attribute
{
    /// <summary>
    /// How the members a mapping depends on are followed.
    /// </summary>
    public enum DependencyStrategy
    {
        None,
        Recursive
    }

    /// <summary>
    /// Marks a mapping member with the strategy by which its dependencies are followed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DependencyAttribute : System.Attribute
    {
        public DependencyAttribute(DependencyStrategy strategy)
        {
            Strategy = strategy;
        }

        public DependencyStrategy Strategy { get; }
    }
}

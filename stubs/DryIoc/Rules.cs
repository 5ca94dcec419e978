// Stand-in for the DryIoc package (not served here): container-wide rules.
using System;
using System.Linq;

namespace DryIoc
{
    /// <summary>Picks one of several default registrations of a service, or null to report them as ambiguous.</summary>
    public delegate Factory FactorySelectorRule(Type serviceType, Factory[] factories);

    /// <summary>Container-wide rules; each With... gives a changed copy.</summary>
    public sealed class Rules
    {
        public static readonly Rules Default = new Rules();

        private Rules()
        {
        }

        /// <summary>Disposable transients are kept and disposed with the container.</summary>
        public bool TrackingDisposableTransients { get; private set; }

        /// <summary>The constructor choice for registrations that do not give their own.</summary>
        public FactoryMethodSelector FactoryMethod { get; private set; }

        /// <summary>Chooses among several default registrations; null: more than one is an error.</summary>
        public FactorySelectorRule FactorySelector { get; private set; }

        /// <summary>An unregistered concrete class is built as a transient when asked for.</summary>
        public bool ConcreteTypeDynamicRegistrations { get; private set; }

        public Rules WithTrackingDisposableTransients() => Copy(r => r.TrackingDisposableTransients = true);

        public Rules With(FactoryMethodSelector factoryMethod) => Copy(r => r.FactoryMethod = factoryMethod);

        public Rules WithFactorySelector(FactorySelectorRule rule) => Copy(r => r.FactorySelector = rule);

        public Rules WithConcreteTypeDynamicRegistrations() => Copy(r => r.ConcreteTypeDynamicRegistrations = true);

        /// <summary>Takes the last of several registrations, so a later registration overrides an earlier one.</summary>
        public static FactorySelectorRule SelectLastRegisteredFactory() => (serviceType, factories) => factories.LastOrDefault();

        private Rules Copy(Action<Rules> change)
        {
            var copy = (Rules)MemberwiseClone();
            change(copy);
            return copy;
        }
    }
}

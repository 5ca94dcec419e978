using System;

namespace QuaviTia.Common.Domain.Logic.Attributes
{
    /// <summary>
    /// How long one instance of a persistence-layer class lives.
    /// </summary>
    public enum Lifestyle
    {
        /// <summary>
        /// One instance for the payroll session.
        /// </summary>
        Session
    }

    /// <summary>
    /// Marks a class of the persistence layer and the lifestyle it is registered with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class PersistenceLayerAttribute : Attribute
    {
        public PersistenceLayerAttribute(Lifestyle lifestyle)
        {
            Lifestyle = lifestyle;
        }

        public Lifestyle Lifestyle { get; }
    }
}

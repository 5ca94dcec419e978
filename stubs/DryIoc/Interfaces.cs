// Stand-in for the DryIoc package (not served here): the container interfaces that the
// QuaviTia.Payroll modules, the management API and the Prism.DryIoc stand-in program against.
using System;

namespace DryIoc
{
    /// <summary>Gets services out of a container.</summary>
    public interface IResolver
    {
        /// <summary>
        /// Resolves <paramref name="serviceType"/>, registered under <paramref name="serviceKey"/>
        /// (null: the default registration). <c>IEnumerable&lt;T&gt;</c> gives every registration of T.
        /// </summary>
        object Resolve(Type serviceType, object serviceKey, IfUnresolved ifUnresolved);
    }

    /// <summary>The resolver handed to registered delegates.</summary>
    public interface IResolverContext : IResolver, IDisposable
    {
    }

    /// <summary>Takes registrations.</summary>
    public interface IRegistrator
    {
        /// <summary>Registers <paramref name="factory"/> as a way to get <paramref name="serviceType"/>.</summary>
        void Register(Type serviceType, Factory factory, IfAlreadyRegistered? ifAlreadyRegistered = null, object serviceKey = null);

        /// <summary>
        /// True when <paramref name="serviceType"/> (or its open generic definition) has a
        /// registration; with a key, one under that key.
        /// </summary>
        bool IsRegistered(Type serviceType, object serviceKey = null);
    }

    /// <summary>A container: registrations plus resolution, and the owner of what it creates.</summary>
    public interface IContainer : IRegistrator, IResolverContext
    {
        Rules Rules { get; }
    }

    /// <summary>What a resolve does when the service cannot be had.</summary>
    public enum IfUnresolved
    {
        Throw,
        ReturnDefault
    }

    /// <summary>What a registration does when the service type already has one.</summary>
    public enum IfAlreadyRegistered
    {
        /// <summary>Adds another default registration (the default; keys must stay unique).</summary>
        AppendNotKeyed,
        /// <summary>Leaves the earlier registration in place and drops the new one.</summary>
        Keep,
        /// <summary>Removes the earlier registration(s) and keeps the new one.</summary>
        Replace,
        /// <summary>Throws.</summary>
        Throw
    }

    /// <summary>Thrown for registrations and resolutions that cannot be carried out.</summary>
    public class ContainerException : InvalidOperationException
    {
        public ContainerException(string message) : base(message)
        {
        }

        public ContainerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

// Stand-in for the DryIoc package (not served here): reuse (lifetime) of registered services.
namespace DryIoc
{
    /// <summary>How long a created service is kept and shared.</summary>
    public interface IReuse
    {
        string Name { get; }
    }

    public static class Reuse
    {
        /// <summary>A new instance for every resolve (the default).</summary>
        public static readonly IReuse Transient = new ReuseKind("Transient");

        /// <summary>One instance for the container's lifetime, disposed with the container.</summary>
        public static readonly IReuse Singleton = new ReuseKind("Singleton");

        /// <summary>
        /// One instance per scope. No caller opens a scope, so the scope is the container's own
        /// (root) scope: the instance lives, and is disposed, with the container.
        /// </summary>
        public static readonly IReuse Scoped = new ReuseKind("Scoped");

        private sealed class ReuseKind : IReuse
        {
            public ReuseKind(string name)
            {
                Name = name;
            }

            public string Name { get; }

            public override string ToString() => Name;
        }
    }
}

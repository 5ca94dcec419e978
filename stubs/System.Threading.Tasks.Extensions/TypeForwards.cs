// Stands in, on Mono only, for the System.Threading.Tasks.Extensions package (ValueTask and its
// builders, awaiters and sources). Mono's mscorlib already holds these types, and its
// DbConnection hands back mscorlib's ValueTask; with the package's own copy beside them the two
// differ, and Entity Framework Core's asynchronous queries fail when they close their connection.
// This assembly keeps the package's name, version and public key and forwards each of its types
// to mscorlib, so that there is one ValueTask.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Threading.Tasks.Sources;

[assembly: AssemblyVersion("4.2.0.1")]
[assembly: AssemblyFileVersion("4.6.28619.1")]
[assembly: TypeForwardedTo(typeof(ValueTask))]
[assembly: TypeForwardedTo(typeof(ValueTask<>))]
[assembly: TypeForwardedTo(typeof(IValueTaskSource))]
[assembly: TypeForwardedTo(typeof(IValueTaskSource<>))]
[assembly: TypeForwardedTo(typeof(ValueTaskSourceOnCompletedFlags))]
[assembly: TypeForwardedTo(typeof(ValueTaskSourceStatus))]
[assembly: TypeForwardedTo(typeof(AsyncMethodBuilderAttribute))]
[assembly: TypeForwardedTo(typeof(AsyncValueTaskMethodBuilder))]
[assembly: TypeForwardedTo(typeof(AsyncValueTaskMethodBuilder<>))]
[assembly: TypeForwardedTo(typeof(ConfiguredValueTaskAwaitable))]
[assembly: TypeForwardedTo(typeof(ConfiguredValueTaskAwaitable<>))]
[assembly: TypeForwardedTo(typeof(ValueTaskAwaiter))]
[assembly: TypeForwardedTo(typeof(ValueTaskAwaiter<>))]

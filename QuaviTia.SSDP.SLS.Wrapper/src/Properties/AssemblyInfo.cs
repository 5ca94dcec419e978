using System.Runtime.CompilerServices;

// The licensing service factory builds the proxy, wrapper and encoding helper of this assembly.
[assembly: InternalsVisibleTo("QuaviTia.SSDP.SLS.Infrastructure")]

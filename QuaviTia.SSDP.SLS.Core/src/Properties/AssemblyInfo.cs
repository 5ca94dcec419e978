using System.Runtime.CompilerServices;

// The licensing service's factories, repository and registrar implement the internal contracts
// declared here.
[assembly: InternalsVisibleTo("QuaviTia.SSDP.SLS.Infrastructure")]

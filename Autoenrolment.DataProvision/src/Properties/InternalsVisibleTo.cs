using System.Runtime.CompilerServices;

// The provider log service (PensionProviders.LogService) reads and writes the pension logs through
// these file handlers.
[assembly: InternalsVisibleTo("PensionProviders.LogService")]

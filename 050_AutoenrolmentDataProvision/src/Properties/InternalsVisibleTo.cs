using System.Runtime.CompilerServices;

// The provider log service (027) reads and writes the pension logs through these file handlers.
[assembly: InternalsVisibleTo("PensionProviders.LogService")]

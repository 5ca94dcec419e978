using System;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// The time up to which a provider's employee changes have been imported; the next import reads
    /// from here.
    /// </summary>
    internal class ImportWatermark : SQLiteTable
    {
        [SQLite.Indexed("ProviderIndex", 1)]
        public string Provider { get; set; }

        public DateTime PdxWatermark { get; set; }
    }
}

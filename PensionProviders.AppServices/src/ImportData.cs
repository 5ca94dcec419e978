using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Providers.Json;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Wrapper collection that represents a PDDX import file. When serialised this pair is returned by thre IPEM vendor
    /// </summary>
    internal class ImportData
    {
        /// <summary>
        /// The status of the import
        /// </summary>
        public Status Status { get; set; }
        /// <summary>
        /// The import document
        /// </summary>
        public JsonImport Data { get; set; }
    }
}

/*
 * Stores one SQLite row per provider: its name, which must be unique, and the request type used by
 * default.
 */
using PensionProviders.AppServices.Interfaces;
using SQLite;
using System.ComponentModel.DataAnnotations;

namespace PensionProviders.AppServices.Persistence
{
    class ProviderSetting : SQLiteTable
    {
        [Unique]
        public string Name { get; set; }

        [EnumDataType(typeof(ImportExportRequestType))]
        public ImportExportRequestType DefaultRequestType { get; set; }
    }
}

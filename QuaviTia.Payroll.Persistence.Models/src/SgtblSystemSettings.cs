/*
 * Holds one settings row: a version split into VersionMajor, VersionMinor and VersionBuild,
 * encryption flags, ids and a serial number.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblSystemSettings
    {
        public int Id { get; set; }
        public short? VersionMajor { get; set; }
        public short? VersionMinor { get; set; }
        public short? VersionBuild { get; set; }
        public bool? DatabaseEncrypted { get; set; }
        public int? DatabaseId { get; set; }
        public string SerialNumber { get; set; }

        public int? ProgramType { get; set; }

        /// <summary>
        /// EncryptionRequired is a plain bool, unlike the nullable DatabaseEncrypted, so it reads
        /// false, not null, when unset.
        /// </summary>
        public bool EncryptionRequired { get; set; }
        public bool? IsBureauBackup { get; set; }
        public int? Synchronisation { get; set; }
    }
}

using System;

namespace PensionProviders.AppServices.Persistence
{
    /// <summary>
    /// The version of the pension providers database, kept as its single row
    /// (PersistenceExtensions.DatabaseVersion); each upgrade routine takes the database from one
    /// version to the next.
    /// </summary>
    internal class Version : SQLiteTable, IComparable<Version>
    {
        public Version()
        {
        }

        public Version(int major, int minor, int build)
        {
            Major = major;
            Minor = minor;
            Build = build;
        }

        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }

        public int CompareTo(Version other)
        {
            if (other == null) return 1;
            if (Major != other.Major) return Major.CompareTo(other.Major);
            if (Minor != other.Minor) return Minor.CompareTo(other.Minor);
            return Build.CompareTo(other.Build);
        }

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}", Major, Minor, Build);
        }
    }
}

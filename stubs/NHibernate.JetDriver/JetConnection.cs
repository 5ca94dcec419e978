// Stand-in for the OLE DB connection that NHibernate.JetDriver opens on the Jet/Access company
// database: a SQLite connection that takes a Jet connection string and opens the file its Data
// Source names. Provider, workgroup file, user and password have no counterpart in SQLite.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace NHibernate.JetDriver
{
    public class JetConnection : SqliteConnection
    {
        public override string ConnectionString
        {
            get => base.ConnectionString;
            set => base.ConnectionString = string.IsNullOrEmpty(value)
                ? value
                : new SqliteConnectionStringBuilder { DataSource = DataSourceOf(value) }.ToString();
        }

        /// <summary>
        /// The database file of a Jet connection string. Windows paths keep working elsewhere:
        /// their backslashes become the platform's directory separator.
        /// </summary>
        internal static string DataSourceOf(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var dataSource = builder.TryGetValue("Data Source", out var value) ? (string)value : string.Empty;

            return Path.DirectorySeparatorChar == '\\' ? dataSource : dataSource.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

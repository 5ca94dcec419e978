// Stand-in for the EntityFrameworkCore.Jet provider (Jet/Access through OLE DB, Windows only).
// UseJet keeps the call shape that the payroll's ModelContext uses and hands on to EF Core's
// SQLite provider on the file that the connection string's Data Source names.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

namespace EntityFrameworkCore.Jet
{
    public static class JetDbContextOptionsBuilderExtensions
    {
        private static readonly object InitLock = new object();
        private static bool _initialised;

        /// <summary>
        /// Configures the context for the database file named by the Jet connection string's
        /// Data Source. Provider, workgroup file, user and password have no counterpart in
        /// SQLite and are not used.
        /// </summary>
        public static DbContextOptionsBuilder UseJet(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            InitialiseSqlite();

            optionsBuilder.UseSqlite(new SqliteConnectionStringBuilder { DataSource = DataSourceOf(connectionString) }.ToString());
            optionsBuilder.ReplaceService<IMigrationsSqlGenerator, JetSqliteMigrationsSqlGenerator>();

            return optionsBuilder;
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

        private static void InitialiseSqlite()
        {
            lock (InitLock)
            {
                if (!_initialised)
                {
                    SQLitePCL.Batteries_V2.Init();
                    _initialised = true;
                }
            }
        }
    }
}

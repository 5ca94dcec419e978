// Stand-in for NHibernate.JetDriver's JetDriver, the driver that FluentNHibernate's
// JetDriverConfiguration names for the Jet/Access company database (Windows only). It opens the
// file that the Jet connection string's Data Source names with Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;
using NHibernate.Driver;

namespace NHibernate.JetDriver
{
    public class JetDriver : DriverBase
    {
        static JetDriver()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        public override DbConnection CreateConnection()
        {
            return new JetConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqliteCommand();
        }

        public override bool UseNamedPrefixInSql => true;

        public override bool UseNamedPrefixInParameter => true;

        public override string NamedPrefix => "@";
    }
}

/*
 * Plugs SQLite into the default data provider. It creates Microsoft.Data.Sqlite connections,
 * builds the schema once and reuses it, reports join and bulk-upload support but no transactions,
 * and supplies its own query formatter. GetConnectionString takes the base connection string and
 * swaps in a database path taken from a DatabasePath attribute.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using SQLiteConnection = Microsoft.Data.Sqlite.SqliteConnection;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.DataProvider.Sqlite.Schema;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine.DataProvider.Sqlite
{
    /// <summary>
    /// Sqlite provider
    /// </summary>
    [Description("Sqlite Data Provider")]
    public class SqliteDataProvider : DataProvider.Default.DataProvider
    {
        private const string DatabasePathAttributeName = "DatabasePath";
        /// <summary>
        /// Built on the first OnGetSchema call and returned for every later call, so the query
        /// attributes of that first call decide which database's schema is kept.
        /// </summary>
        private Schema.SqliteSchema _schema;

        /// <summary>
        /// Creates an Sqlite connection.
        /// </summary>
        /// <returns></returns>
        protected override IDbConnection CreateConnection()
        {
            // Initializes the SQLitePCLRaw native bundle that Microsoft.Data.Sqlite needs before
            // any connection is used; this runs for every connection created.
            SQLitePCL.Batteries_V2.Init();
            return new SQLiteConnection();
        }

        protected override ISchema OnGetSchema(IAttributes queryAttributes)
        {
            if(_schema == null)
            {
                _schema = new SqliteSchema(this, queryAttributes);
            }
            return _schema;
        }

        /// <summary>
        /// Overriden
        /// Answers whether this provider supports transaction handling.
        /// Transactions are not supported by this provider.
        /// </summary>
        /// <param name="oConnection">The connection to check support for.</param>
        /// <returns>Whether or not transactions are supported.</returns>
        protected override bool SupportsTransactions(IDbConnection oConnection)
        {
            return false;
        }

        protected override QueryFormatter OnGetQueryFormatter()
        {
            return new SqliteQueryFormatter();
        }

        protected override IDataProviderCapabilities OnGetCapabilities()
        {
            return new SqliteCapabilities();
        }

        private sealed class SqliteCapabilities : IDataProviderCapabilities
        {
            public Capabilities Capabilities
            {
                get
                {
                    return Capabilities.BulkUploadSupport
                        | Capabilities.JoinSupport
                        | Capabilities.LeftAndRightOuterJoinSupport
                        | Capabilities.InternalOuterJoinSupport;
                }

            }
        }
        public override string GetConnectionString(IAttributes attributes)
        {
            var connect = new ConnectionString(base.GetConnectionString(attributes));
            // A DatabasePath attribute on the query, matched by name ignoring case, wins over one
            // on the provider itself. The provider's own attribute is consulted only when the
            // query has none or attributes is null.
            var dbpath = attributes?.FirstOrDefault(a => a.Name.Equals(DatabasePathAttributeName, StringComparison.OrdinalIgnoreCase));
            if (dbpath == null)
            {
                var db = this as IDataProvider;
                if (db?.Attributes != null)
                {
                    dbpath = db.Attributes.FirstOrDefault(a => a.Name.Equals(DatabasePathAttributeName, StringComparison.OrdinalIgnoreCase));
                }
            }
            if (dbpath != null)
            {
                // Replaces or adds the DATA SOURCE element. On output every key is upper-cased, so
                // a base string of Data Source=a.db;Cache=Shared with DatabasePath b.db gives DATA
                // SOURCE=b.db and CACHE=Shared.
                connect.DatabasePath = dbpath.Value.ToString();
            }

            return connect.ToString();
        }
    }
}

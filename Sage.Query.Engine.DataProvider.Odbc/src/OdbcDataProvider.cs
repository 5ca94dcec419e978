using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using Sage.Query.Engine.DataProvider.Default;

namespace Sage.Query.Engine.DataProvider.Odbc
{
	/// <summary>
	/// ODBC provider: the configuration is an ODBC connection string (a DSN or a driver with its
	/// settings); queries are written in the default formatter's SQL with positional
	/// parameters.
	/// </summary>
	[Description("ODBC Data Provider")]
	public class OdbcDataProvider : DataProvider.Default.DataProvider
	{
		protected override IDbConnection CreateConnection()
		{
			return new OdbcConnection();
		}

		protected override QueryFormatter OnGetQueryFormatter()
		{
			return new OdbcQueryFormatter();
		}
	}
}

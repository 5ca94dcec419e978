using System.ComponentModel;
using System.Data;
using System.Data.Odbc;

namespace Sage.Query.Engine.DataProvider.Odbc
{
	/// <summary>
	/// ODBC provider: the configuration is an ODBC connection string (a DSN or a driver with its
	/// settings); queries are written in the default formatter's SQL.
	/// </summary>
	[Description("ODBC Data Provider")]
	public class OdbcDataProvider : DataProvider.Default.DataProvider
	{
		protected override IDbConnection CreateConnection()
		{
			return new OdbcConnection();
		}
	}
}

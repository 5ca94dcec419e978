using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Sage.Query.Engine.DataProvider.Default;

namespace Sage.Query.Engine.DataProvider.SqlServer
{
	/// <summary>
	/// SQL Server provider: the configuration is an SqlClient connection string; queries are
	/// written in the default formatter's SQL, which is SQL Server's.
	/// </summary>
	[Description("SQL Server Data Provider")]
	public class SqlServerDataProvider : DataProvider.Default.DataProvider
	{
		protected override IDbConnection CreateConnection()
		{
			return new SqlConnection();
		}

		protected override QueryFormatter OnGetQueryFormatter()
		{
			return new QueryFormatter { LastInsertIdQuery = "SELECT @@IDENTITY" };
		}
	}
}

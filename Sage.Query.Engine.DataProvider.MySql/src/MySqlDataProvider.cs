using System.ComponentModel;
using System.Data;
using MySql.Data.MySqlClient;
using Sage.Query.Engine.DataProvider.Default;

namespace Sage.Query.Engine.DataProvider.MySql
{
	/// <summary>
	/// MySQL provider: the configuration is a MySQL connection string; the schema is that of the
	/// connection's database.
	/// </summary>
	[Description("MySQL Data Provider")]
	public class MySqlDataProvider : DataProvider.Default.DataProvider
	{
		protected override IDbConnection CreateConnection()
		{
			return new MySqlConnection();
		}

		protected override QueryFormatter OnGetQueryFormatter()
		{
			return new MySqlQueryFormatter();
		}

		protected override string SchemaColumnsSql
		{
			get
			{
				return "SELECT TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_SCALE " +
					"FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() ORDER BY TABLE_NAME, ORDINAL_POSITION";
			}
		}
	}
}

using System.Data;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Odbc
{
	/// <summary>
	/// The default formatter's SQL with ODBC's parameter markers: ODBC parameters are positional,
	/// so each value is a "?" and the parameters are added in the order the SQL is written.
	/// </summary>
	internal class OdbcQueryFormatter : QueryFormatter
	{
		protected override string AddParameter(IDbCommand command, IAttributes queryAttributes, object value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.Value = value;
			command.Parameters.Add(parameter);
			return "?";
		}
	}
}

/*
 * Wraps the data reader of a query the provider started and passes reads straight through. On
 * Close it releases, in this order, the reader, the provider's record of the running command, the
 * command and the pooled connection.
 */
using System.Data;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Default
{
	/// <summary>
	/// The rows of a command the provider ran; closing it hands the connection back.
	/// </summary>
	internal class DataReaderRowReader : IRowReader
	{
		private readonly DataProvider _provider;
		private readonly IQuery _query;
		private IDataReader _reader;
		private IDbCommand _command;
		private IDbConnection _connection;

		public DataReaderRowReader(DataProvider provider, IQuery query, IDbCommand command, IDataReader reader, IDbConnection connection)
		{
			_provider = provider;
			_query = query;
			_command = command;
			_reader = reader;
			_connection = connection;
		}

		public bool Read()
		{
			return _reader.Read();
		}

		public object GetValue(int i)
		{
			return _reader.GetValue(i);
		}

		public void GetValues(object[] values)
		{
			_reader.GetValues(values);
		}

		public void Close()
		{
			// Close works only once; a second call, such as Dispose after Close, finds the reader
			// null and returns.
			if (_reader == null)
				return;
			_reader.Close();
			_reader.Dispose();
			_reader = null;
			// The command is removed from the provider's running list before it is disposed, so a
			// later Cancel of the query no longer finds it.
			_provider.EndCommand(_query, _command);
			_command.Dispose();
			_command = null;
			DbConnectionCache.Current.ReleaseConnection(_connection);
			_connection = null;
		}

		public void Dispose()
		{
			Close();
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine.DataProvider.Default
{
	/// <summary>
	/// Keeps the open connections of the data providers for reuse: a connection handed back is
	/// given again to the next caller with the same provider and connection string.
	/// </summary>
	public class DbConnectionCache
	{
		private static readonly DbConnectionCache _current = new DbConnectionCache();

		private readonly List<Entry> _idle = new List<Entry>();
		private readonly Dictionary<IDbConnection, Entry> _inUse = new Dictionary<IDbConnection, Entry>();

		public static DbConnectionCache Current
		{
			get { return _current; }
		}

		/// <summary>
		/// An open connection of the provider for the given query attributes.
		/// </summary>
		public IDbConnection GetConnection(DataProvider provider, IAttributes queryAttributes)
		{
			string connectionString = provider.GetConnectionString(queryAttributes);
			lock (this)
			{
				Entry entry = _idle.Find(e => e.Provider == provider && e.ConnectionString == connectionString);
				if (entry != null)
				{
					_idle.Remove(entry);
					if (entry.Connection.State == ConnectionState.Open)
					{
						_inUse.Add(entry.Connection, entry);
						return entry.Connection;
					}
					entry.Connection.Dispose();
				}
			}

			IDbConnection connection = provider.CreateConnection();
			try
			{
				connection.ConnectionString = connectionString;
				connection.Open();
			}
			catch
			{
				connection.Dispose();
				throw;
			}
			lock (this)
				_inUse.Add(connection, new Entry { Provider = provider, ConnectionString = connectionString, Connection = connection });
			return connection;
		}

		/// <summary>
		/// Hands a connection back for reuse; a connection the cache did not give out is closed.
		/// Null is allowed.
		/// </summary>
		public void ReleaseConnection(IDbConnection connection)
		{
			if (connection == null)
				return;
			lock (this)
			{
				Entry entry;
				if (_inUse.TryGetValue(connection, out entry))
				{
					_inUse.Remove(connection);
					_idle.Add(entry);
					return;
				}
			}
			connection.Dispose();
		}

		/// <summary>
		/// Closes the idle connections of a provider.
		/// </summary>
		public void Close(DataProvider provider)
		{
			List<Entry> entries;
			lock (this)
			{
				entries = _idle.FindAll(e => e.Provider == provider);
				_idle.RemoveAll(e => e.Provider == provider);
			}
			foreach (Entry entry in entries)
				entry.Connection.Dispose();
		}

		private class Entry
		{
			public DataProvider Provider;
			public string ConnectionString;
			public IDbConnection Connection;
		}
	}
}

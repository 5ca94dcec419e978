using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Reporting.Model;
using Sage.Reporting.Services;

namespace Sage.Query.Engine.DataProvider.Default
{
	/// <summary>
	/// Base of the data providers that read a database through ADO.NET: the subclass makes the
	/// connection; the provider writes each query as SQL with its <see cref="QueryFormatter"/>,
	/// runs it on a connection from the <see cref="DbConnectionCache"/>, and runs insert, update
	/// and delete queries the same way, in a transaction where the connection supports one. The
	/// schema is read from INFORMATION_SCHEMA unless the subclass reads its own.
	/// </summary>
	[Editor(typeof(DefaultDataProviderEditor), typeof(ComponentEditor))]
	public abstract class DataProvider : IDataProvider2, IServiceProvider, IWriteQueryService,
		IReportConfigurationService, IFeatureConfigurationService, IDisposable
	{
		private object _configuration;
		private IAttributes _attributes = new Attributes();
		private ISchema _schema;
		private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
		private readonly Dictionary<IQuery, IDbCommand> _runningCommands = new Dictionary<IQuery, IDbCommand>();

		#region IDataProvider

		public string Name { get; set; }

		/// <summary>
		/// The connection string, as a rule. A new value drops the schema read so far and calls
		/// <see cref="OnConfigurationChanged"/>.
		/// </summary>
		public virtual object Configuration
		{
			get { return _configuration; }
			set
			{
				if (!Equals(_configuration, value))
				{
					_configuration = value;
					_schema = null;
					OnConfigurationChanged();
				}
			}
		}

		public IAttributes Attributes
		{
			get { return _attributes; }
			set { _attributes = value; }
		}

		public IDataProviderCapabilities Capabilities
		{
			get { return OnGetCapabilities(); }
		}

		public ISchema GetSchema(IAttributes queryAttributes)
		{
			return OnGetSchema(queryAttributes);
		}

		/// <summary>
		/// Refuses queries with joins the provider cannot do.
		/// </summary>
		public virtual void Validate(IQuery query)
		{
			if (query.DataObject == null)
				throw new InvalidOperationException("The query has no data object.");
			CheckJoins(query, query.DataObject, Capabilities.Capabilities);
		}

		private void CheckJoins(IQuery query, IDataObject dataObject, Capabilities capabilities)
		{
			IJoin join = dataObject as IJoin;
			if (join == null)
				return;
			if ((capabilities & (Model.DataProvider.Capabilities.InnerJoin | Model.DataProvider.Capabilities.JoinSupport)) == 0)
				throw new NotSupportedException(string.Format("The data provider '{0}' does not join tables.", Name));
			JoinType joinType = Join.GetJoinType(query, join);
			if ((joinType == JoinType.Left || joinType == JoinType.Right) && (capabilities & Model.DataProvider.Capabilities.LeftAndRightOuterJoinSupport) == 0)
				throw new NotSupportedException(string.Format("The data provider '{0}' does not do outer joins.", Name));
			CheckJoins(query, join.LeftObject, capabilities);
			CheckJoins(query, join.RightObject, capabilities);
		}

		public IRowReader Run(IQuery query)
		{
			return OnRun(query);
		}

		/// <summary>
		/// Cancels the commands of all the queries the provider is running.
		/// </summary>
		public void Cancel()
		{
			List<IDbCommand> commands;
			lock (_runningCommands)
				commands = new List<IDbCommand>(_runningCommands.Values);
			foreach (IDbCommand command in commands)
				command.Cancel();
		}

		public void Cancel(IQuery query)
		{
			IDbCommand command;
			lock (_runningCommands)
			{
				if (!_runningCommands.TryGetValue(query, out command))
					return;
			}
			command.Cancel();
		}

		#endregion

		#region Services

		/// <summary>
		/// A service registered with <see cref="RegisterService"/>, else this provider where it
		/// offers the service itself.
		/// </summary>
		public object GetService(Type serviceType)
		{
			object service;
			if (_services.TryGetValue(serviceType, out service))
				return service;
			return serviceType.IsInstanceOfType(this) ? this : null;
		}

		protected void RegisterService(Type serviceType, object service)
		{
			_services[serviceType] = service;
		}

		int IWriteQueryService.Execute(IWriteQuery query)
		{
			return OnExecute(query);
		}

		string IReportConfigurationService.GetFilePath(PathType type, PathOperation operation, object operationArgument)
		{
			return OnGetFilePath(type, operation, operationArgument);
		}

		IReportTypeGroup IReportConfigurationService.ReportTypes
		{
			get { return OnGetReportTypes(); }
		}

		/// <summary>
		/// The provider has no default reports of its own.
		/// </summary>
		string IReportConfigurationService.GetDefaultReport(Sage.Reporting.Model.ReportType type)
		{
			return null;
		}

		Features IFeatureConfigurationService.EnabledFeatures
		{
			get { return OnGetEnabledFeatures(); }
		}

		Features IFeatureConfigurationService.DisabledFeatures
		{
			get { return OnGetDisabledFeatures(); }
		}

		#endregion

		#region Overridables

		/// <summary>
		/// A new connection of the database's kind; the provider sets its connection string and
		/// opens it.
		/// </summary>
		protected internal abstract IDbConnection CreateConnection();

		/// <summary>
		/// The connection string for a query with the given attributes: the configuration.
		/// </summary>
		public virtual string GetConnectionString(IAttributes attributes)
		{
			return (_configuration == null) ? null : _configuration.ToString();
		}

		protected virtual void OnConfigurationChanged()
		{
		}

		protected virtual IDataProviderCapabilities OnGetCapabilities()
		{
			return new DefaultCapabilities();
		}

		protected virtual bool SupportsTransactions(IDbConnection connection)
		{
			return true;
		}

		protected virtual QueryFormatter OnGetQueryFormatter()
		{
			return new QueryFormatter();
		}

		/// <summary>
		/// Whether the operation that failed with the exception may be tried again.
		/// </summary>
		protected virtual bool HandleException(Exception e)
		{
			return false;
		}

		/// <summary>
		/// Runs the query; where it fails and <see cref="HandleException"/> allows, once more.
		/// </summary>
		protected virtual IRowReader OnRun(IQuery query)
		{
			try
			{
				return RunWorker(query);
			}
			catch (Exception e)
			{
				if (!HandleException(e))
					throw;
			}
			return RunWorker(query);
		}

		/// <summary>
		/// Writes the query as SQL and runs it.
		/// </summary>
		protected virtual IRowReader RunWorker(IQuery query)
		{
			IDbConnection connection = DbConnectionCache.Current.GetConnection(this, MergeAttributes(query.Attributes));
			IDbCommand command = null;
			try
			{
				command = connection.CreateCommand();
				OnGetQueryFormatter().FormatQuery(query, command);
				lock (_runningCommands)
					_runningCommands[query] = command;
				IDataReader reader = command.ExecuteReader();
				return new DataReaderRowReader(this, query, command, reader, connection);
			}
			catch
			{
				if (command != null)
				{
					EndCommand(query, command);
					command.Dispose();
				}
				DbConnectionCache.Current.ReleaseConnection(connection);
				throw;
			}
		}

		internal void EndCommand(IQuery query, IDbCommand command)
		{
			lock (_runningCommands)
			{
				IDbCommand running;
				if (_runningCommands.TryGetValue(query, out running) && running == command)
					_runningCommands.Remove(query);
			}
		}

		/// <summary>
		/// Runs an insert, update or delete query and returns the number of rows it changed; an
		/// insert query gets the key of its new row where the formatter knows how to ask for it.
		/// </summary>
		protected virtual int OnExecute(IWriteQuery query)
		{
			IDbConnection connection = DbConnectionCache.Current.GetConnection(this, MergeAttributes(null));
			IDbTransaction transaction = null;
			try
			{
				if (SupportsTransactions(connection))
					transaction = connection.BeginTransaction();

				QueryFormatter formatter = OnGetQueryFormatter();
				int rows;
				using (IDbCommand command = connection.CreateCommand())
				{
					command.Transaction = transaction;
					formatter.FormatWriteQuery(query, command);
					rows = command.ExecuteNonQuery();
				}

				IInsertQuery insertQuery = query as IInsertQuery;
				if (insertQuery != null && formatter.LastInsertIdQuery != null)
				{
					using (IDbCommand command = connection.CreateCommand())
					{
						command.Transaction = transaction;
						command.CommandText = formatter.LastInsertIdQuery;
						insertQuery.LastInsertId = command.ExecuteScalar();
					}
				}

				if (transaction != null)
					transaction.Commit();
				return rows;
			}
			catch
			{
				if (transaction != null)
					transaction.Rollback();
				throw;
			}
			finally
			{
				if (transaction != null)
					transaction.Dispose();
				DbConnectionCache.Current.ReleaseConnection(connection);
			}
		}

		/// <summary>
		/// The tables and views of the database, with their columns, as INFORMATION_SCHEMA lists
		/// them (read once).
		/// </summary>
		protected virtual ISchema OnGetSchema(IAttributes queryAttributes)
		{
			if (_schema == null)
				_schema = InformationSchema.Load(this, MergeAttributes(queryAttributes), SchemaColumnsSql);
			return _schema;
		}

		/// <summary>
		/// The query the schema is read with; its columns are TABLE_SCHEMA, TABLE_NAME,
		/// COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH and NUMERIC_SCALE, ordered by table.
		/// </summary>
		protected virtual string SchemaColumnsSql
		{
			get
			{
				return "SELECT TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_SCALE " +
					"FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_SCHEMA, TABLE_NAME, ORDINAL_POSITION";
			}
		}

		protected virtual string OnGetFilePath(PathType type, PathOperation operation, object operationArgument)
		{
			return null;
		}

		protected virtual IReportTypeGroup OnGetReportTypes()
		{
			return null;
		}

		protected virtual Features OnGetEnabledFeatures()
		{
			return Features.None;
		}

		protected virtual Features OnGetDisabledFeatures()
		{
			return Features.None;
		}

		#endregion

		/// <summary>
		/// The provider's attributes with the query's over them.
		/// </summary>
		protected IAttributes MergeAttributes(IAttributes queryAttributes)
		{
			Attributes merged = new Attributes(_attributes);
			if (queryAttributes != null)
			{
				foreach (IAttribute attribute in queryAttributes)
					merged.Add(attribute);
			}
			return merged;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Closes the provider's idle connections.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				DbConnectionCache.Current.Close(this);
		}

		private sealed class DefaultCapabilities : IDataProviderCapabilities
		{
			public Capabilities Capabilities
			{
				get
				{
					return Model.DataProvider.Capabilities.Selection
						| Model.DataProvider.Capabilities.Aggregates
						| Model.DataProvider.Capabilities.InnerJoin
						| Model.DataProvider.Capabilities.JoinSupport
						| Model.DataProvider.Capabilities.LeftAndRightOuterJoinSupport;
				}
			}
		}
	}
}

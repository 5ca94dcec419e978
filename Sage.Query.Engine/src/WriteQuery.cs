/*
 * Insert, update and delete queries share one run path. Each names a provider and a table, and Run
 * finds the provider's write query service, records the environment and hands the query to that
 * service, returning the service's count of changed rows. QueryEngine creates each kind of query
 * empty, and the caller fills it in before calling Run.
 */
using System;
using System.Collections.Generic;
using Sage.Expressions;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine
{
	/// <summary>
	/// A query that changes one table, run by the write query service of its data provider.
	/// </summary>
	public abstract class WriteQuery : IWriteQuery
	{
		public IDataProvider DataProvider { get; set; }

		public ITable Table { get; set; }

		/// <summary>
		/// The environment of the current run (see <see cref="Query.Environment"/>).
		/// </summary>
		public ExpressionEnvironment Environment { get; private set; }

		public int Run(ExpressionEnvironment environment)
		{
			if (DataProvider == null)
				throw new InvalidOperationException("The query has no data provider.");
			if (Table == null)
				throw new InvalidOperationException("The query has no table.");

			// The provider itself may be the service. Failing that, a provider that is also a
			// service provider is asked for one, and without either the query cannot run.
			IWriteQueryService service = DataProvider as IWriteQueryService;
			if (service == null && DataProvider is IServiceProvider)
				service = ((IServiceProvider)DataProvider).GetService(typeof(IWriteQueryService)) as IWriteQueryService;
			if (service == null)
				throw new NotSupportedException(string.Format("The data provider '{0}' does not change data.", DataProvider.Name));

			// Environment is set only after every check passes, just before Execute, so the
			// service can read it from the query during the run.
			Environment = environment;
			return service.Execute(this);
		}
	}

	public class InsertQuery : WriteQuery, IInsertQuery
	{
		/// <summary>
		/// The list starts empty and is never replaced; callers add assignments through the
		/// property.
		/// </summary>
		private readonly List<IAssignmentExpression> _assignments = new List<IAssignmentExpression>();

		public IList<IAssignmentExpression> Assignments
		{
			get { return _assignments; }
		}

		public object LastInsertId { get; set; }
	}

	public class UpdateQuery : WriteQuery, IUpdateQuery
	{
		private readonly List<IAssignmentExpression> _assignments = new List<IAssignmentExpression>();

		public IList<IAssignmentExpression> Assignments
		{
			get { return _assignments; }
		}

		public IFilter Filter { get; set; }
	}

	public class DeleteQuery : WriteQuery, IDeleteQuery
	{
		public IFilter Filter { get; set; }
	}

	/// <summary>
	/// Makes the queries.
	/// </summary>
	public class QueryEngine
	{
		public IQuery CreateQuery()
		{
			return new Query();
		}

		public IInsertQuery CreateInsertQuery()
		{
			return new InsertQuery();
		}

		public IUpdateQuery CreateUpdateQuery()
		{
			return new UpdateQuery();
		}

		public IDeleteQuery CreateDeleteQuery()
		{
			return new DeleteQuery();
		}
	}
}

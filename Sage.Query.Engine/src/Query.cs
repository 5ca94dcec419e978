using System;
using Sage.Expressions;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine
{
	/// <summary>
	/// A select query. The first of its data providers runs it; the engine limits the rows to
	/// <see cref="MaxResults"/> and hands the values on in the order of the properties.
	/// </summary>
	public class Query : IQuery
	{
		private readonly Properties _properties = new Properties();
		private readonly Groups _groups = new Groups();
		private readonly Sorts _sorts = new Sorts();
		private readonly DataProviders _dataProviders = new DataProviders();
		private IAttributes _attributes = new Attributes();

		public IProperties Properties
		{
			get { return _properties; }
		}

		public IFilter Filter { get; set; }

		public IGroups Groups
		{
			get { return _groups; }
		}

		public ISorts Sorts
		{
			get { return _sorts; }
		}

		public IDataObject DataObject { get; set; }

		public IDataProviders DataProviders
		{
			get { return _dataProviders; }
		}

		public IAttributes Attributes
		{
			get { return _attributes; }
			set { _attributes = value; }
		}

		public int MaxResults { get; set; }

		public bool Distinct { get; set; }

		/// <summary>
		/// The environment of the current run: providers work out with it the parts of the query
		/// that name no field of the data object (function calls on constants and the like).
		/// </summary>
		public ExpressionEnvironment Environment { get; private set; }

		public IRowReader Run(ExpressionEnvironment environment)
		{
			if (_dataProviders.Count == 0)
				throw new InvalidOperationException("The query has no data provider.");
			if (DataObject == null)
				throw new InvalidOperationException("The query has no data object.");

			IDataProvider provider = _dataProviders[0];
			Environment = environment;
			provider.Validate(this);
			return new QueryRowReader(provider.Run(this), _properties.Count, MaxResults);
		}
	}

	/// <summary>
	/// The rows of a provider as the engine hands them on: each row's values are read once, with
	/// GetValues, when the row is read; no more than the query's maximum number of rows.
	/// </summary>
	internal class QueryRowReader : IRowReader
	{
		private IRowReader _reader;
		private readonly object[] _values;
		private readonly int _maxResults;
		private int _count;

		/// <param name="fieldCount">The number of values in a row; 0 where the provider decides
		/// (a query without properties), and values are then read from the provider one by one.</param>
		public QueryRowReader(IRowReader reader, int fieldCount, int maxResults)
		{
			_reader = reader;
			_values = (fieldCount > 0) ? new object[fieldCount] : null;
			_maxResults = maxResults;
		}

		public bool Read()
		{
			if (_maxResults > 0 && _count >= _maxResults)
				return false;
			if (!_reader.Read())
				return false;
			++_count;
			if (_values != null)
			{
				Array.Clear(_values, 0, _values.Length);
				_reader.GetValues(_values);
			}
			return true;
		}

		public object GetValue(int i)
		{
			return (_values != null) ? _values[i] : _reader.GetValue(i);
		}

		public void GetValues(object[] values)
		{
			if (_values != null)
				Array.Copy(_values, values, Math.Min(_values.Length, values.Length));
			else
				_reader.GetValues(values);
		}

		public void Close()
		{
			if (_reader != null)
			{
				_reader.Close();
				_reader = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}

/*
 * Interfaces for the query model's ordered lists: each can be enumerated, counted, indexed by
 * position and added to, and each offers Remove, Clear or both; the Collection-based classes in
 * Sage.Query.Engine implement them.
 */
using System.Collections.Generic;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine.Model
{
	public interface IJoinKeys : IEnumerable<IJoinKey>
	{
		int Count { get; }

		IJoinKey this[int index] { get; }

		void Add(IJoinKey key);

		void Remove(IJoinKey key);

		void Clear();
	}

	public interface IJoins : IEnumerable<IJoin>
	{
		int Count { get; }

		IJoin this[int index] { get; }

		void Add(IJoin join);

		void Remove(IJoin join);
	}

	public interface IProperties : IEnumerable<IProperty>
	{
		int Count { get; }

		IProperty this[int index] { get; }

		void Add(IProperty property);

		void Remove(IProperty property);

		void Clear();
	}

	/// <summary>
	/// Groups and sorts can only be cleared and refilled, not removed one at a time; the query
	/// parser clears both before adding.
	/// </summary>
	public interface IGroups : IEnumerable<IGroup>
	{
		int Count { get; }

		IGroup this[int index] { get; }

		void Add(IGroup group);

		void Clear();
	}

	public interface ISorts : IEnumerable<ISort>
	{
		int Count { get; }

		ISort this[int index] { get; }

		void Add(ISort sort);

		void Clear();
	}

	public interface IDataProviders : IEnumerable<IDataProvider>
	{
		int Count { get; }

		IDataProvider this[int index] { get; }

		void Add(IDataProvider provider);

		void Remove(IDataProvider provider);
	}
}

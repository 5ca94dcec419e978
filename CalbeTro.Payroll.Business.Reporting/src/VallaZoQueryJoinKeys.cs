using System;
using System.Collections.Generic;
using System.Collections;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// An implementation of IJoinKeys used internally by VallaZoQuery.
	/// </summary>
	internal class VallaZoQueryJoinKeys : IJoinKeys
	{
		#region Variables
		/// <summary>
		/// The list preserves insertion order, and the indexer and enumeration follow that order.
		/// Duplicate keys are allowed.
		/// </summary>
		List<IJoinKey> _joinKeys;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		internal VallaZoQueryJoinKeys()
		{
			_joinKeys = new List<IJoinKey>();
		}
		#endregion

		#region Methods

		#region Add
		/// <summary>
		/// Add an IJoinKey to this collection.
		/// </summary>
		public void Add(IJoinKey key)
		{
			_joinKeys.Add(key);
		}
		#endregion

		#region Clear
		/// <summary>
		/// Removes all IJoinKeys from this collection.
		/// </summary>
		public void Clear()
		{
			_joinKeys.Clear();
		}
		#endregion

		#region Count
		/// <summary>
		/// Gets the number of IJoinKeys in this collection.
		/// </summary>
		public int Count
		{
			get { return _joinKeys.Count; }
		}
		#endregion

		#region Remove
		/// <summary>
		/// Removes an IJoinKey from this collection.
		/// </summary>
		public void Remove(IJoinKey key)
		{
			// Only the first matching occurrence is removed. Removing a key that is not present
			// does nothing.
			if (_joinKeys.Contains(key))
			{
				_joinKeys.Remove(key);
			}
		}
		#endregion

		#endregion

		#region Iteration

		#region Generic
		/// <summary>
		/// Gets an IJoinKey by index
		/// </summary>
		/// <param name="index">The position of the key</param>
		public IJoinKey this[int index]
		{
			// An out-of-range index throws ArgumentOutOfRangeException from List.
			get { return _joinKeys[index]; }
		}
		public IEnumerator<IJoinKey> GetEnumerator()
		{
			return _joinKeys.GetEnumerator();
		}
		#endregion

		#region Non-generic
		IEnumerator IEnumerable.GetEnumerator()
		{
			return _joinKeys.GetEnumerator();
		}
		#endregion

		#endregion
	}
}

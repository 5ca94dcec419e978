/*
 * Splits a data list into DataGroup buckets by the value of one property, then presents those
 * buckets as its contents instead of the original items. The constructor reads each item's group
 * value through the lazily resolved GroupProperty. It appends a new DataGroup the first time a
 * value appears. The indexer, Count and enumerator all read that group list.
 */
using System.Collections;
using System.Reflection;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Controls
{
	class GroupedDataSource : ArrayList
	{
		private IList _oDataSource;
		private string _strGroupMember;
		private PropertyInfo _oGroupProperty;
		private IList _oGroups;
		private static readonly object NullGroupKey = new object();

		public GroupedDataSource( List list, IList data, string groupMember )
		{
			_oDataSource = data;
			_strGroupMember = groupMember;
			_oGroups = new ArrayList();

			if ( data == null )
			{
				return;
			}

			// Group headings use the caption of the column whose DisplayMember matches
			// groupMember, falling back to groupMember itself.
			string strGroupField = groupMember;

			foreach ( ListColumn column in list.Columns )
			{
				if ( column.DisplayMember == groupMember )
				{
					strGroupField = column.Caption;
					break;
				}
			}

			Hashtable groups = new Hashtable();

			foreach ( object item in _oDataSource )
			{
				if ( item != null )
				{
					object group = this.GroupProperty.GetValue( item, null );
					// Hashtable rejects null keys, so items with a null group value share a
					// sentinel key and get an empty group string.
					object key = ( group == null ) ? NullGroupKey : group;
					DataGroup dataGroup = (DataGroup)groups[key];

					if ( dataGroup == null )
					{
						dataGroup = new DataGroup( list, strGroupField, ( group == null ) ? string.Empty : group.ToString() );
						groups[key] = dataGroup;
						// _oGroups keeps the groups in order of first appearance, which the
						// Hashtable does not.
						_oGroups.Add( dataGroup );
					}

					dataGroup.Members.Add( item );
				}
			}
		}

		internal PropertyInfo GroupProperty
		{
			get
			{
				if ( _oGroupProperty == null && _oDataSource != null && !BelneLor.Common.Helper.StringHelper.IsEmpty( _strGroupMember ) )
				{
					_oGroupProperty = BelneLor.Common.Helper.PropertyHelper.GetPropertyEx( _oDataSource.GetType(), _strGroupMember );
				}

				return _oGroupProperty;
			}
		}

		public new DataGroup this[int index]
		{
			get 
			{ 
				return (DataGroup)_oGroups[index]; 
			}
			set 
			{ 
				_oGroups[index] = value; 
			}
		}

		public override int Count
		{
			get
			{
				return _oGroups.Count;
			}
		}

		public override IEnumerator GetEnumerator()
		{
			return _oGroups.GetEnumerator();
		}
	}
}

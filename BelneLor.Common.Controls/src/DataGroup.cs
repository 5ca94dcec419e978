/*
 * Holds the items of one group for a List and formats the group's heading through that list's
 * GroupFormat.
 */
using System;
using System.Collections;

namespace BelneLor.Common.Controls
{
	class DataGroup
	{
		private List _oList;
		private string _strGroupTitle;
		private string _strGroup;
		private IList _oMembers;

		public DataGroup( List list, string groupTitle, string group )
		{
			_oList = list;
			_strGroupTitle = groupTitle;
			_strGroup = group;
			_oMembers = new ArrayList();
		}

		public IList Members
		{
			get { return _oMembers; }
		}

		public override string ToString()
		{
			return String.Format( _oList.GroupFormat, _strGroupTitle, _strGroup, _oMembers.Count,
				_oMembers.Count != 1 ? "s" : "" );
		}
	}

}

/*
 * Maps a position in the ArrayList passed to the constructor to the Index of the ListItem stored
 * there, reading that same list object.
 */
using System;
using System.Collections;

namespace BelneLor.Common.Controls
{
	public class ListIndexCollection : Hashtable
	{
		private ArrayList _oIndexes;
			
		internal ListIndexCollection(ArrayList indexes)
		{
			_oIndexes = indexes;
		}

		public int this[int index]
		{
			get
			{
				return ((ListItem)_oIndexes[index]).Index;
			}
		}
	
	}
}

using System;
using CalbeTroPlatformUIInterfaces;
using System.Collections;

namespace CalbeTro.Platform.DotNet 
{
	/// <remarks>
	/// Class Implementing the DALRONOPlatformUI.ISBDCommandsClass interface
	/// </remarks>
	public class Commands : ISBDCommands
	{
		//* * * * * * * * * * * * * * * * * * * * *
		//  A couple of private members
		//* * * * * * * * * * * * * * * * * * * * *
		private ArrayList _oList;
		/// <summary>
		/// Name-to-command index kept alongside the ordered list; every add and remove must update
		/// both.
		/// </summary>
		private Hashtable _oMap;
		//* * * * * * * * * * * * * * * * * * * * *

		/// <remarks>
		/// Initializes a new instance of the <see cref="Commands"/> class.
		/// </remarks>
		internal Commands()
		{
			_oList = new ArrayList();
			_oMap = new Hashtable( 32 );
		}

		//* * * * * * * * * * * * * * * * * * * * *
		//  Some sample properties (read-only)
		//* * * * * * * * * * * * * * * * * * * * *
		public int Count
		{
			get { 
				return _oList.Count; 
			}
		}
		//* * * * * * * * * * * * * * * * * * * * *

		/// <remarks>
		/// Returns item by position or name.
		/// </remarks>
		public ISBDCommand get_Item(ref object index) 
		{
			// An int index is a position and any other value is a name key, so a numeric string is
			// looked up by name.
			if (index is int)
				return (ISBDCommand)(_oList[(int)index]);
			// Hashtable returns null for an unknown key instead of throwing.
			return (ISBDCommand)(_oMap[index]);
		}

		/// <remarks>
		/// Removes a command to the collection.
		/// </remarks>
		/// <param name="value">Command name or position to remove from collection.</param>
		public void Remove(ref object value) 
		{
			// Accepts either a position or a name; nothing happens if the name is not found.
			ISBDCommand     oCommand = get_Item(ref value);
			if (oCommand != null)
			{
				_oList.Remove(oCommand);
				_oMap.Remove(oCommand.Name);
			}
		}

		/// <remarks>
		/// Clears all commands in the collection.
		/// </remarks>
		public void Clear() 
		{
			_oList.Clear();
			_oMap.Clear();
		}

		/// <remarks>
		/// Adds a command to the collection.
		/// </remarks>
		/// <param name="command">Command to be added</param>
		/// <param name="before">
		/// Name of Command in collection.  If provided, and the
		/// item name exists within the collection, the new item
		/// will be added before the existing item.  If the name
		/// is invalid or not provided (null), then the item is added
		/// at the end of the collection.
		/// </param>
		public void Add(ISBDCommand command, ref object before ) 
		{
			int		      i = -1;
			if (before != null)
			{
				ISBDCommand     findBefore = get_Item(ref before);
				if (findBefore != null)
				{
					// IndexOf finds the item by reference equality unless the command overrides
					// Equals.
					i = _oList.IndexOf(findBefore);
				}
			}
			// An unknown or missing before name appends at the end.
			if (i == -1)
			{
				_oList.Add(command);
			}
			else 
			{
				_oList.Insert(i, command);
			}
			// Hashtable.Add throws on a duplicate name, but only after the list insert, so the
			// list then holds an entry the map lacks.
			_oMap.Add(command.Name,command);						
		}
	}
}

/*
 * Name-to-value map backed by a Hashtable and exposed to COM under a fixed ProgId and Guid.
 * Applications and commands use it to carry loosely typed values such as a splash image or a
 * command's handler method.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for Attributes.
	/// </summary>
	[ProgId("DALRONO.16.Platform.DotNet.Attributes")]
	[Guid("A45E6244-2DBD-48BD-BF3A-9F5BA0C713F8")]
	[ComVisible(true)]
	public class Attributes : ISBDAttributes, ISBDAttributes2
	{
		private Hashtable _oMap;

		public Attributes()
		{
			_oMap = new Hashtable();
		}

		#region ISBDAttributes Members

		/// <summary>
		/// Returns null for a name that is not present.
		/// </summary>
		public object this[string Name]
		{
			get
			{
				return _oMap[Name];
			}
		}

		public int Count
		{
			get
			{
				return _oMap.Count;
			}
		}

		public void Remove(string Name)
		{
			_oMap.Remove(Name);
		}

		public void Clear()
		{
			_oMap.Clear();
		}

		/// <summary>
		/// The first value stored under a name wins. Adding an existing name or a null name throws
		/// inside the Hashtable, and the exception is swallowed.
		/// </summary>
		public void Add(string Name, ref object Value)
		{
			try
			{
				_oMap.Add(Name, Value);
			}
			catch (Exception){}		// dictionary already contains the value, ignore
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return _oMap.GetEnumerator();
		}

		#endregion

		#region ISBDAttributes2 Members

		/// <summary>
		/// Key order follows the Hashtable, not the order of insertion.
		/// </summary>
		public string[] Keys
		{
			get
			{
				string[] oAttributes = new string[_oMap.Keys.Count];
				int iIndex = 0;
				foreach (object obj in _oMap.Keys)
				{
					oAttributes[iIndex] = obj.ToString();
					iIndex++;
				}
				return oAttributes;
			}
		}
	
		#endregion
	}
}

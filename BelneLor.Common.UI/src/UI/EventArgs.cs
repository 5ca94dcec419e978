using System;

namespace BelneLor.Common.UI
{
	/// <summary>
	/// Data for DataAbandonHandler: whether the business object being thrown away had changes.
	/// </summary>
	public class DataAbandonEventArgs : EventArgs
	{
		private bool _bIsDirty;

		public bool IsDirty
		{
			get { return _bIsDirty; }
			set { _bIsDirty = value; }
		}
	}

	/// <summary>
	/// Data for DataRefreshHandler: the object that asked for the refresh.
	/// </summary>
	public class DataRefreshEventArgs : EventArgs
	{
		private object _oSource;

		public object Source
		{
			get { return _oSource; }
			set { _oSource = value; }
		}
	}

	/// <summary>
	/// Data for NewBusinessObjectSelectedHandler.
	/// </summary>
	public class NewBusinessObjectSelectedEventArgs : EventArgs
	{
	}
}

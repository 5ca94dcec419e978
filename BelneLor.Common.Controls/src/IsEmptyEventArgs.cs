using System;
using System.Windows.Forms;

using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// a delegate definition for the is empty event
	/// </summary>
	public delegate void IsEmptyEventHandler(object sender, IsEmptyEventArgs args);
	/// <summary>
	/// this is the argument for the IsEmpty event
	/// </summary>
	public class IsEmptyEventArgs : EventArgs
	{
		/// <summary>
		/// Dedicated event delegate invokation code.  This is not
		/// a generic invokation, but makes IsEmpty bug free/
		/// garbage free and is less intrusify in the main body of
		/// our code.
		/// </summary>
		/// <param name="isEmpty">
		/// The event dispatch list and what we are trying to invoke.
		/// </param>
		/// <param name="sender">
		/// What is raising the event (normally "this")
		/// </param>
		/// <returns>
		/// The value of the event.  This is simpler than 
		/// allocating a new event arg per event and/or 
		/// returning that event just to get the value.  Again
		/// this eliminates crites, garbage and errors.
		/// </returns>
		public static bool Invoke(IsEmptyEventHandler isEmpty
			, object sender, ListSubItem subItem, Control control)
		{
			// No handler means the cell is reported as not empty.
			if (isEmpty == null) return false;
			// Reentrant lock: a nested raise on the same thread is not blocked, while other
			// threads wait for the whole call.
			lock(_oGlobal)
			{
				_oGlobal++;
				IsEmptyEventArgs oArgs
					= (IsEmptyEventArgs) _oGlobal.Value;
				oArgs._oSubItem = subItem;
				oArgs._oControl = control;
				// Reset because the instance is reused. A handler that does not set IsEmpty gets
				// false, not the answer from the previous raise.
				oArgs._bIsEmpty = false;

				isEmpty(sender, oArgs);
				// Read before the fields are cleared and the level is released.
				bool bIsEmpty = oArgs.IsEmpty;

				// Cleared so the shared instance holds no reference to the cell or control between
				// raises.
				oArgs._oSubItem = null;
				oArgs._oControl = null;
				_oGlobal--;
				return bIsEmpty;
			}
		}
		/// <summary>
		/// our global storage point for the singleton args
		/// object.
		/// </summary>
		private static SingleValueStack _oGlobal 
			= new SingleValueStack(typeof(IsEmptyEventArgs));

		public IsEmptyEventArgs()
		{
		}
		public IsEmptyEventArgs(ListSubItem subItem, Control control)
		{
			_oSubItem = subItem;
			_oControl = control;
			_bIsEmpty = false;
		}
		/// <summary>
		/// the cell who is being check
		/// </summary>
		private ListSubItem _oSubItem;
		public ListSubItem SubItem 
		{
			get{return _oSubItem;}
		}
		/// <summary>
		/// our cell's control
		/// </summary>
		private Control _oControl;
		public Control Control
		{
			get{return _oControl;}
		}
		/// <summary>
		/// the return value of the event.
		/// </summary>
		private bool _bIsEmpty;
		public bool IsEmpty
		{
			get{return _bIsEmpty;}
			set{_bIsEmpty = value;}
		}
	}
}

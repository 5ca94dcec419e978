using System.Windows.Forms;
using System.ComponentModel;

using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// a delegate definition for the push data event
	/// </summary>
	public delegate void PushDataEventHandler(object sender, PushDataEventArgs args);
	/// <summary>
	/// this is the argument for the PushData event
	/// </summary>
	public class PushDataEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Dedicated event delegate invokation code.  This is not
		/// a generic invokation, but makes PushData bug free/
		/// garbage free and is less intrusify in the main body of
		/// our code.
		/// </summary>
		/// <param name="pushData">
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
		public static bool Invoke(PushDataEventHandler pushData
			, object sender, ListSubItem subItem, Control control)
		{
			// No handler returns false, meaning the push is not cancelled.
			if (pushData == null) return false;
			lock(_oGlobal)
			{
				_oGlobal++;
				PushDataEventArgs oArgs
					= (PushDataEventArgs) _oGlobal.Value;
				oArgs._oSubItem = subItem;
				oArgs._oControl = control;

				// Reset for the reused instance so an earlier cancel does not carry over. Invoke
				// returns true when a handler cancelled.
				oArgs.Cancel = false;
				pushData(sender, oArgs);
				bool bCancel = oArgs.Cancel;
				
				// Cleared so the shared instance keeps no reference to the cell or control.
				oArgs._oSubItem = null;
				oArgs._oControl = null;
				_oGlobal--;
				return bCancel;
			}
		}
		/// <summary>
		/// our global storage point for the singleton args
		/// object.
		/// </summary>
		private static SingleValueStack _oGlobal
			= new SingleValueStack(typeof(PushDataEventArgs));

		public PushDataEventArgs()
		{
		}
		public PushDataEventArgs(ListSubItem subItem, Control control) : base(false)
		{
			_oSubItem = subItem;
			_oControl = control;
		}
		private ListSubItem _oSubItem;
		public ListSubItem SubItem
		{
			get {return _oSubItem;}
		}
		private Control _oControl;
		public Control Control
		{
			get {return _oControl;}
		}
	}
}

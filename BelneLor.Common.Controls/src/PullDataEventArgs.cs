using System.Windows.Forms;
using System.ComponentModel;

using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// a delegate definition for the pull data event
	/// </summary>
	public delegate void PullDataEventHandler(object sender, PullDataEventArgs args);
	/// <summary>
	/// this is the argument for the PullData event
	/// </summary>
	/// <remarks>
	/// Although this object is allocated and garbage collected per
	/// instance of PullDataArgs, life is not too bad.  The same 
	/// object is used per thread for all invokations of PullDataArgs
	/// for that thread.  As any events which
	/// use PullDataEventArgs (currently, NewTab) are time 
	/// critical, the same object will be used for nested events
	/// of the same type, even in a single thread.  As a result,
	/// the only garbage is whatever is generated before the 
	/// first call to InvokePullData.  So there won't be much
	/// or any garbage generated, but we don't lose the convenience
	/// of allocating an object for our events.
	/// </remarks>
	public class PullDataEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Dedicated event delegate invokation code.  This is not
		/// a generic invokation, but makes PullData bug free/
		/// garbage free and is less intrusify in the main body of
		/// our code.
		/// </summary>
		/// <param name="pullData">
		/// The evcent dispatch list and what we are trying to invoke.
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
		public static bool Invoke(PullDataEventHandler pullData
			, object sender, ListSubItem subItem, Control control)
		{
			// No handler returns false, meaning the pull is not cancelled.
			if (pullData == null) return false;
			// Reentrant lock: a handler may raise PullData again on the same thread, while other
			// threads wait for the whole call.
			lock(_oGlobal)
			{
				_oGlobal++;
				PullDataEventArgs oArgs
					= (PullDataEventArgs) _oGlobal.Value;
				oArgs._oSubItem = subItem;
				oArgs._oControl = control;

				// Reset because the instance is reused; otherwise a cancel from the previous raise
				// would carry over. Invoke returns true when a handler cancelled.
				oArgs.Cancel = false;
				pullData(sender, oArgs);
				bool bCancel = oArgs.Cancel;

				// Cleared so the shared instance does not hold the cell or control between raises.
				oArgs._oControl = null;
				oArgs._oSubItem = null;
				_oGlobal--;
				return bCancel;
			}
		}
		/// <summary>
		/// our global storage point for the singleton args
		/// object.
		/// </summary>
		private static SingleValueStack _oGlobal
			= new SingleValueStack(typeof(PullDataEventArgs));

		/// <summary>
		/// base(false) starts the instance with Cancel off.
		/// </summary>
		public PullDataEventArgs() : base(false)
		{
		}
		public PullDataEventArgs(ListSubItem subItem, Control control) : base(false)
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

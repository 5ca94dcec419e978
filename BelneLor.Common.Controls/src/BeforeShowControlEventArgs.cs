using System;
using System.Windows.Forms;

using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// an event delegate for the BeforeShowControl event
	/// </summary>
	public delegate void BeforeShowControlEventHandler(object sender, BeforeShowControlEventArgs args);
	/// <summary>
	/// Event arguments for the BeforeShowControl event
	/// </summary>
	/// <remarks>
	/// Although this object is allocated and garbage collected per
	/// instance of BeforeShowControl, life is not too bad.  The same 
	/// object is used per thread for all invokations of BeforeShow
	/// Control for that thread.  As any events which
	/// use BeforeShowControlArgs (currently, NewTab) are time 
	/// critical, the same object will be used for nested events
	/// of the same type, even in a single thread.  As a result,
	/// the only garbage is whatever is generated before the 
	/// first call to InvokeNewTab.  So there won't be much
	/// or any garbage generated, but we don't lose the convenience
	/// of allocating an object for our events.
	/// </remarks>
	public class BeforeShowControlEventArgs : EventArgs
	{
		/// <summary>
		/// Raises BeforeShowControl with a reused args instance and returns the control to show,
		/// which a handler may replace. With no handler the given control comes back unchanged.
		/// </summary>
		public static Control Invoke(
			BeforeShowControlEventHandler beforeShowControl
			, object sender
			, ListSubItem subItem, Control control)
		{
			if (beforeShowControl == null) return control;
			// The lock serializes raises across threads, and the handler runs inside it. Monitor
			// locks are reentrant, so a handler raising the same event on the same thread enters
			// again. The ++ and -- on _oGlobal bracket each call and must stay paired.
			lock(_oGlobal)
			{
				_oGlobal++;
				BeforeShowControlEventArgs oArgs
					= (BeforeShowControlEventArgs) _oGlobal.Value;
				oArgs._oSubItem = subItem;
				oArgs._oControl = control;

				beforeShowControl(sender, oArgs);
				control = oArgs.Control;

				// Cleared so the shared instance does not keep the cell and control alive between
				// raises.
				oArgs._oSubItem = null;
				oArgs._oControl = null;
				_oGlobal--;
				return control;
			}
		}
		/// <summary>
		/// Value is cast to the type given here, so the two must match.
		/// </summary>
		private static SingleValueStack _oGlobal
			= new SingleValueStack(typeof(BeforeShowControlEventArgs));

		public BeforeShowControlEventArgs()
		{
		}
		public BeforeShowControlEventArgs(ListSubItem subItem
			, Control control)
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
			set {_oControl = value;}
		}
	}
    /// <summary>
    /// Same pattern for the new-item event, using a shared ListItemEventArgs. Only ints are set on
    /// it, so nothing needs clearing afterwards.
    /// </summary>
    public class NewItemEventArgs
    {
        /// <summary>
        /// invoke this event.
        /// </summary>
        public static void Invoke(NewItemEventHandler newItem
            , object sender, int item, int subItem)
        {
            if (newItem != null)
            {
                lock(_oGlobal)
                {
                    _oGlobal++;
                    ListItemEventArgs e
                        = (ListItemEventArgs) _oGlobal.Value;
                    e.Item = item;
                    e.SubItem = subItem;
                    newItem(sender, e);
                    _oGlobal--;
                }
            }
        }
        /// <summary>
        /// our global storage point for the singleton args
        /// object.
        /// </summary>
        private static SingleValueStack _oGlobal
            = new SingleValueStack(typeof(ListItemEventArgs));
    }
}

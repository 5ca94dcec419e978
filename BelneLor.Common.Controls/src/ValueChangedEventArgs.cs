using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// a delegate definition for the value changed event
	/// </summary>
	public delegate void ValueChangedEventHandler(object sender, ListItemCancelEventArgs args, object originalValue);
	/// <summary>
	/// this is the argument for the value changed event
	/// </summary>
	/// <remarks>
	/// Although this object is allocated and garbage collected per
	/// instance of ValueChangedEventArgs, life is not too bad.  The same 
	/// object is used per thread for all invokations of ValueChanged
	/// for that thread.  As any events which
	/// use ValueChangedEventArgs (currently, NewTab) are time 
	/// critical, the same object will be used for nested events
	/// of the same type, even in a single thread.  As a result,
	/// the only garbage is whatever is generated before the 
	/// first call to InvokeValueChanged.  So there won't be much
	/// or any garbage generated, but we don't lose the convenience
	/// of allocating an object for our events.
	/// </remarks>
	public class ValueChangedEventArgs
	{
		/// <summary>
		/// Dedicated event delegate invokation code.  This is not
		/// a generic invokation, but makes ValueChanged bug free
		/// and is less intrusify in the main body of our code.
		/// This also improves perforamnce a bit
		/// </summary>
		/// <param name="valueChanged">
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
		public static bool Invoke(ValueChangedEventHandler valueChanged
            , object sender, int item, int subItem, object originalValue)
		{
			// No handler returns false, meaning the change is not cancelled.
			if (valueChanged != null) 
			{
				// Reentrant lock: a handler may raise ValueChanged again on the same thread, while
				// other threads wait.
				lock(_oGlobal)
				{
					_oGlobal++;
					// A shared ListItemCancelEventArgs is used. The original value travels as a
					// separate handler argument and is never stored on the args.
					ListItemCancelEventArgs oArgs
						= (ListItemCancelEventArgs) _oGlobal.Value;
					oArgs.Item = item;
					oArgs.SubItem = subItem;

					// Reset for the reused instance. A handler that sets Cancel makes Invoke
					// return true.
					oArgs.Cancel = false;
					valueChanged(sender, oArgs, originalValue);
					_oGlobal--;
					return oArgs.Cancel;
				}
			}
			return false;
		}
		/// <summary>
		/// our global storage point for the singleton args
		/// object.
		/// </summary>
		private static SingleValueStack _oGlobal
			= new SingleValueStack(typeof(ListItemCancelEventArgs));

	}
}

/*
 * Raises a list's ListChanged event, reusing one static Reset argument object for every reset and
 * building new arguments for each other change.
 */
using System.ComponentModel;

namespace BelneLor.Common.Events
{
	/// <summary>
	/// Raises ListChanged with the change details given on each call.
	/// </summary>
	public class ListChangedEventArgsEx : IListChangedEventArgsEx
	{
		private static readonly ListChangedEventArgs _oReset = new ListChangedEventArgs(ListChangedType.Reset, -1);

		public ListChangedEventArgs Reset
		{
			get { return _oReset; }
		}

		public void Invoke(ListChangedEventHandler listChanged, object sender, ListChangedType type, int newIndex, int oldIndex)
		{
			if (listChanged != null)
			{
				// For Reset the given indexes are ignored, and listeners always see the shared
				// object with index -1.
				listChanged(sender, type == ListChangedType.Reset ? _oReset : new ListChangedEventArgs(type, newIndex, oldIndex));
			}
		}
	}
}

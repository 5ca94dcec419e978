/*
 * Declares a contract for supplying a reset ListChangedEventArgs and raising list change
 * notifications through a caller-supplied handler.
 */
using System.ComponentModel;

namespace BelneLor.Common.Events
{
	public interface IListChangedEventArgsEx
	{
		ListChangedEventArgs Reset
		{
			get;
		}

		void Invoke(ListChangedEventHandler listChanged, object sender, ListChangedType type, int newIndex, int oldIndex);
	}
}

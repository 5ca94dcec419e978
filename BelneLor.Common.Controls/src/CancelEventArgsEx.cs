using System.ComponentModel;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Cancellable event data that starts not cancelled.
	/// </summary>
	public class CancelEventArgsEx : CancelEventArgs
	{
		public CancelEventArgsEx() : base(false)
		{
		}
	}
}

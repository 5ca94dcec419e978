/*
 * Pairs a TieredPensionBroadcastMessageEnum value, fixed at construction, with an optional
 * ContinueAction callback that takes MessageArgs.
 */
using System;
using Druid.MVVM.WPF.Services;

namespace GARRADEX.UI.Helpers
{
	public class TieredPensionBroadcastMessage
	{
		public readonly TieredPensionBroadcastMessageEnum Message;
		public TieredPensionBroadcastMessage(TieredPensionBroadcastMessageEnum message)
		{
			Message = message;
		}

		/// <summary>
		/// for continue logic
		/// </summary>
		public Action<MessageArgs> ContinueAction { get; set; }
	}
}

using System;
using System.Windows.Forms;

namespace BelneLor.Common
{
	/// <summary>
	/// Wraps the Application class for platform application services without defining the WinForm dependency
	/// </summary>
	public sealed class PlatformApplication
	{
		/// <summary>
		/// Event handler for platform ApplicationExit()
		/// </summary>
		public static event EventHandler ApplicationExit;

		private PlatformApplication()
		{
		}

		public static void Exit()
		{
			// ApplicationExit only raises the event; it never closes the process itself, and with
			// no subscribers the call does nothing.
			if (ApplicationExit != null)
			{
				// The sender is always null, so handlers cannot tell who asked for the exit.
				ApplicationExit(null, EventArgs.Empty);
			}
		}
	}
}

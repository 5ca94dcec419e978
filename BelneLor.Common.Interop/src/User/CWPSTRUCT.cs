/*
 * Message record passed to call-window hooks, with fields in native order: lParam, wParam,
 * message, then window.
 */
using System;

namespace BelneLor.Common.Interop.User
{
	public struct CWPSTRUCT
	{
		public IntPtr lParam;
		public IntPtr wParam;
		public int message;
		public IntPtr hwnd;
	}	
}

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelneLor.Common.UI.Win32
{

	// quick and dirty way to ignore input while an object is busy writing to the database
	// this happens when connected to a remote server and the common object doesn't handle deferred
	// resolution of needed members already - the two most common operations that will trigger this are:
	//   - changing header customers on an order
	//   - changing order items on an order
	// it's more an inconvenience with higher-latency connections, but it does get annoying
	public class ApplicationDisable
	{
		[DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
		static extern void ReleaseCapture();

		public ApplicationDisable()
		{
			_iAppDisabledCounter = 0;
			_bCheckForPendingMessages = false;
		}

		/// <summary>
		/// Calls nest: each Disable(true) lowers the counter and each Disable(false) raises it, so
		/// input is blocked until the calls balance.
		/// </summary>
		public void Disable( bool disable )
		{
			if( disable )
			{
				// The first disable of a nesting arms a one-time check so that a button or key
				// release already in progress can still reach its control.
				if( _iAppDisabledCounter == 0 )
					_bCheckForPendingMessages = true;
				_iAppDisabledCounter--;
			}
			else
				_iAppDisabledCounter++;
		}

		/// <summary>
		/// Negative means at least one Disable(true) is still unmatched by a Disable(false).
		/// </summary>
		public bool IsDisabled
		{
			get
			{
				return ( _iAppDisabledCounter < 0 );
			}
		}

		/// <summary>
		/// Returns true to drop the message. Every keyboard and mouse message is dropped except the
		/// first key or button release after the first disable.
		/// </summary>
		public bool PreFilterWndProc( ref Message msg )
		{
			// while debugging, disabling the ALT key is a pain in the butt!
			if( Debugger.IsAttached )
				return false;

			// filter out keyboard handling
			if( msg.Msg >= 0x00000100 && msg.Msg <= 0x00000108 )	// XM_KEYDOWN -> XM_SYSDEADCHAR
			{
				// Any key message is filtered unless the pending check lets the one release
				// through.
				bool filter = true;
				if( _bCheckForPendingMessages )
				{
					switch( msg.Msg )
					{
						// this exists because of a problem I came across with the Tab key and the On Hold button
						// on Order Entry.  Seems the entire app got disabled, which wasn't pretty...
						case 0x00000100:	// WM_KEYDOWN
							// A key press ends the check, so the matching release is filtered
							// later.
							_bCheckForPendingMessages = false;
							break;
						case 0x00000101:	// WM_KEYUP
							filter = false; // allow this message through
							_bCheckForPendingMessages = false;
							break;
					}
				}
				if( filter )
					return true;
			}
			// filter out mouse handling
			if( ( msg.Msg >= 0x00000200 && msg.Msg <= 0x0000020a ) || ( msg.Msg >= 0x000000a0 && msg.Msg <= 0x000000a9 ) )
			{	// speed it up by not always doing the sub-case operation
				// Client and non-client mouse ranges share one rule set.
				bool filter = true;
				if( _bCheckForPendingMessages )
				{
					switch( msg.Msg )
					{
						case 0x000000a1:	// WM_NCLBUTTONDOWN
						case 0x000000a4:	// WM_NCRBUTTONDOWN
						case 0x000000a7:	// WM_NCMBUTTONDOWN
						case 0x00000201:	// WM_LBUTTONDOWN
						case 0x00000204:	// WM_RBUTTONDOWN
						case 0x00000207:	// WM_MBUTTONDOWN
							_bCheckForPendingMessages = false;
							break;

						case 0x000000a2:	// WM_NCLBUTTONUP
						case 0x000000a5:	// WM_NCRBUTTONUP
						case 0x000000a8:	// WM_NCMBUTTONUP
						case 0x00000202:	// WM_LBUTTONUP
						case 0x00000205:	// WM_RBUTTONUP
						case 0x00000208:	// WM_MBUTTONUP
							filter = false; // allow this message through
							_bCheckForPendingMessages = false;
							break;

						case 0x000000a3:	// WM_NCLBUTTONDBLCLK
						case 0x000000a6:	// WM_NCRBUTTONDBLCLK
						case 0x000000a9:	// WM_NCMBUTTONDBLCLK
						case 0x00000203:	// WM_LBUTTONDBLCLK
						case 0x00000206:	// WM_RBUTTONDBLCLK
						case 0x00000209:	// WM_MBUTTONDBLCLK
							// do nothing - filter the double-click anyway...
							break;
					}
				}

				if( filter )
					return true;
			}
			return false;
		}

		/// <summary>
		/// This is intended to prevent the generation of WM_NCLBUTTONDOWN messages due to user clicking which then
		/// can result in windows sending a WM_SYSCOMMAND message to close or resize or drag the window.
		/// We don't want these since they will bypass app disabling logic or forcefully interrupt operations in
		/// progress.
		/// </summary>
		/// <param name="msg"></param>
		public void PostFilterWndProc( ref Message msg )
		{
			// while debugging, disabling the ALT key is a pain in the butt!
			if( Debugger.IsAttached )
				return;

			// Rewrites the hit-test result afterwards so clicks on the client area, system menu,
			// menu, close and help read as nowhere, and Windows starts no close, move or menu
			// action from them.
			if( msg.Msg == 0x0084 )	// WM_NCHITTEST
			{	
				switch( (int)msg.Result.ToInt64() )
				{
					case 1:	// HTCLIENT
					case 3:	// HTSYSMENU
					case 5:	// HTMENU
					case 20:	// HTCLOSE
					case 21:	// HTHELP
						msg.Result = new IntPtr(0);	// HTNOWHERE
						break;
				}
			}
		}

		int		_iAppDisabledCounter;		// appdisable test
		bool	_bCheckForPendingMessages;	// first pass init variables
	}
}

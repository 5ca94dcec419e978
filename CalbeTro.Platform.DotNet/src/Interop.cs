/*
 * P/Invoke declarations for user32 window text and gdi32 SetPixel. The private constructor
 * prevents instances, so members are only reached statically.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTro.Platform.DotNet;
using CalbeTroPlatformUIInterfaces;
using System.Text;

namespace CalbeTro.Platform.DotNet
{
	/// <remarks>
	/// Native Win32 and GDI declarations.
	/// </remarks>
	internal class Interop 
	{
		#region Win32
		[ DllImport( "user32.dll" ) ]
		public static extern int SetWindowText( IntPtr hWnd, String text );

		[ DllImport( "user32.dll" ) ]
		public static extern int GetWindowText( IntPtr hWnd, StringBuilder text, int count );
		#endregion 

		#region GDI32
		/// <summary>
		/// color is a Win32 COLORREF, the value ImageWrapper.Render gets from
		/// ColorTranslator.ToWin32.
		/// </summary>
		[ DllImport( "gdi32.dll" )]
		public static extern int SetPixel( IntPtr hDC, int x, int y, int color );
		#endregion


		#region private constructor
		private Interop() { }
		#endregion
	}
}

/*
 * Mirrors the native header-control item record field for field. The mask field selects which
 * fields a get or set call reads or fills, and any field not named there is ignored.
 */
using System;
using System.Runtime.InteropServices;

namespace BelneLor.Common.Interop.ComCtl.Header
{
	[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
	public struct HDITEM
	{
		[MarshalAs(UnmanagedType.U4)]
		public MASK mask;
		public int cxy;
		/// <summary>
		/// Marshalled as a wide string to match the W messages that Header sends.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string text;
		public IntPtr hbm;
		public int cchTextMax;
		[MarshalAs(UnmanagedType.U4)]
		public FMT fmt;
		public IntPtr lParam;
		public int iImage;
		public int iOrder;
		public uint type;
		// ptr to HD_TEXTFILTER or HD_LPTEXTFILTER
		public IntPtr pvFilter;
	}
}

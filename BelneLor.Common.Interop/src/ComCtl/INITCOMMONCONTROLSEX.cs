/*
 * Argument for initialising common control classes; dwSize must hold the struct's size, which is 8
 * bytes here.
 */
using System.Runtime.InteropServices;

namespace BelneLor.Common.Interop.ComCtl
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct INITCOMMONCONTROLSEX
	{
		public uint dwSize;
		[MarshalAs(UnmanagedType.U4)]
		public ICC dwICC;
	}
}

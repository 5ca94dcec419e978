using BelneLor.Common.Interop.User;

namespace BelneLor.Common.Interop.ComCtl.Header
{
	/// <summary>
	/// Native HDHITTEST: pt is the point to test, in client coordinates; flags and iItem are set by
	/// the hit test (iItem is -1 when no item lies under the point).
	/// </summary>
	public struct HDHITTEST
	{
		public POINT pt;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
		public HITTEST flags;
		public int iItem;
	}
}

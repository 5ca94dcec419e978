/*
 * Wraps header-control messages as static calls on a window handle. Each wrapper picks the
 * SendMessage overload whose parameter types marshal the needed wParam and lParam, such as a
 * struct passed by reference. It then turns the raw result into a bool or an int. No state is kept
 * between calls, and item indexes refer to the control's current items.
 */
using System;
using BelneLor.Common.Interop.User;
using System.Runtime.InteropServices;
namespace BelneLor.Common.Interop.ComCtl.Header
{
	public sealed class Header
	{
		public const string CLASSNAME = "SysHeader32";

		/// <summary>
		/// These overloads share one native entry point and differ only in how the marshaller
		/// converts arguments and results; ref structs are copied in and then back out.
		/// </summary>
		[DllImport("User32.dll")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, MESSAGE message, int wParam, IntPtr lParam);
		[DllImport("User32.dll")]
		internal static extern bool SendMessage(IntPtr hWnd, MESSAGE message, int wParam, ref HDITEM item);
		[DllImport("User32.dll")]
		internal static extern bool SendMessage(IntPtr hWnd, MESSAGE message, IntPtr wParam, ref HDITEM item);
		[DllImport("User32.dll")]
		internal static extern IntPtr SendMessage(IntPtr hWnd, MESSAGE message, IntPtr wParam, IntPtr lParam);
		[DllImport("User32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, MESSAGE message, IntPtr wParam, ref HDHITTEST hitTest);
		[DllImport("User32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, MESSAGE message, int wParam, ref RECT rect);
		[DllImport("User32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, MESSAGE message, int wParam, int lParam);


		/// <summary>
		/// Private so that no instance can be created, since every member is static.
		/// </summary>
		private Header()
		{
		}


		public static void InsertItem(IntPtr hWnd, int index, ref HDITEM item)
		{
			// The native result, which is the new item's index, is discarded.
			SendMessage(hWnd, MESSAGE.HDM_INSERTITEMW, index, ref item);
		}


		public static bool SetItem(IntPtr hWnd, int index, ref HDITEM item)
		{
			return SendMessage(hWnd, MESSAGE.HDM_SETITEMW, index, ref item);
		}


		public static bool GetItem(IntPtr hWnd, int index, ref HDITEM item)
		{
			// The control fills only the fields named in item.mask, so set mask before calling.
			return SendMessage(hWnd, MESSAGE.HDM_GETITEMW, index, ref item);
		}


		public static bool DeleteItem(IntPtr hWnd, int index)
		{
			// Success is read as a result of exactly 1, and any other value gives false.
			return (int) SendMessage(hWnd, MESSAGE.HDM_DELETEITEM, index, IntPtr.Zero) == 1;
		}


		public static bool GetItemRect(IntPtr hWnd, int index, ref RECT rect)
		{
			return SendMessage(hWnd, MESSAGE.HDM_GETITEMRECT, index, ref rect) == 1;
		}


		public static int OrderToIndex(IntPtr hWnd, int order)
		{
			return SendMessage(hWnd, MESSAGE.HDM_ORDERTOINDEX, order, 0);
		}


		public static int GetItemCount(IntPtr hWnd)
		{
			// HDM_FIRST has the same value as HDM_GETITEMCOUNT (0x1200 + 0), so this sends the
			// item-count message, which returns -1 on failure.
			return (int) SendMessage(hWnd, MESSAGE.HDM_FIRST, IntPtr.Zero, IntPtr.Zero);
		}


		public static IntPtr SetImageList(IntPtr hWnd, IntPtr hImageList)
		{
			// Returns the handle of the image list that was previously set, or zero if there was
			// none.
			return SendMessage(hWnd, MESSAGE.HDM_SETIMAGELIST, IntPtr.Zero, hImageList);
		}


		public static bool HitTest(IntPtr hWnd, ref HDHITTEST hitTest)
		{			
			// HDM_HITTEST returns the index of the item at the point, or -1 when no item is there.
			return (SendMessage(hWnd, MESSAGE.HDM_HITTEST, IntPtr.Zero, ref hitTest)) != -1;
		}
	}
}

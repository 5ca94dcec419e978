/*
 * Wraps a raw window handle as an IWin32Window, so a native window can own WinForms dialogs.
 */
using System;
using System.Windows.Forms;

public class WindowsWrapper : IWin32Window
{
	private IntPtr _hwnd;

	public WindowsWrapper(IntPtr handle)
	{
		this._hwnd = handle;
	}

	public virtual IntPtr Handle
	{
		get
		{
			return this._hwnd;
		}
	}
}

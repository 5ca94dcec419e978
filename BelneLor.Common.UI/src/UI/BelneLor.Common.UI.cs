/*
 * Copies a form's desktop bounds and window state into public fields and later reapplies them to a
 * form; until Save is called, the zero-width bounds set by the constructor make Restore do
 * nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BelneLor.Common.UI
{
   /// <summary>
   /// Helper class for the form state save/restore mechanism
   /// </summary>
	public class FormState
	{
		public FormState()
		{
			DesktopBounds = new Rectangle(0, 0, 0, 0);
			WindowState = FormWindowState.Normal;
		}

		public void Save(Form form)
		{
			DesktopBounds = form.DesktopBounds;
			WindowState = form.WindowState;
		}


		public void Restore(Form form)
		{
			if (DesktopBounds.Width > 0)
			{
				// Bounds apply only if they lie wholly within the working area; the window state
				// is still applied either way.
				if(SystemInformation.WorkingArea.Contains(DesktopBounds))
				{
					form.DesktopBounds = DesktopBounds;
				}

				// A saved minimized state is reopened as Normal, and the stored field is
				// overwritten too.
				if (WindowState == FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Normal;
				}
				form.WindowState = WindowState;
			}
		}

		// state
		public Rectangle DesktopBounds;
		public FormWindowState WindowState;
	}
}

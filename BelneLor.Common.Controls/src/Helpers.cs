using System;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Shows the wait cursor until disposed, then the cursor shown before.
	/// </summary>
	internal sealed class WaitCursor : IDisposable
	{
		private Cursor _oPrevious;

		public WaitCursor()
		{
			_oPrevious = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			Cursor.Current = _oPrevious;
		}
	}

	/// <summary>
	/// Switches visual styles off until disposed, so that system dialogs shown meanwhile open
	/// without them.
	/// </summary>
	internal sealed class ThemeToggle : IDisposable
	{
		public ThemeToggle()
		{
			ThemeSupport.SGSSetEnabled(false);
		}

		public void Dispose()
		{
			ThemeSupport.SGSSetEnabled(true);
		}
	}

	/// <summary>
	/// How a list shows its items: one per row with columns (Report), as a plain list, as large
	/// or small icons, or as cards.
	/// </summary>
	public enum View
	{
		List,
		Report,
		Icon,
		SmallIcon,
		Card
	}
}

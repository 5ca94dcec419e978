using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BelneLor.Common.Interop.Theme;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Draws parts of one visual-style class (such as "LISTVIEW", "Header", "SCROLLBAR") for a
	/// control. Theming is on only where the system renders visual styles; elsewhere IsThemed is
	/// false and callers draw the classic look themselves.
	/// </summary>
	public class ThemeSupport : IDisposable
	{
		public enum HeaderParts
		{
			HP_HEADERITEM = 1,
			HIS_NORMAL = 1,
			HIS_HOT = 2,
			HIS_PRESSED = 3
		}

		public enum Messages
		{
			WM_THEMECHANGED = 0x031A
		}

		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		private static extern int SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList);

		[DllImport("uxtheme.dll")]
		private static extern void SetThemeAppProperties(STAP flags);

		private Control _oControl;
		private string _strClassName;

		public ThemeSupport(Control control, string className)
		{
			_oControl = control;
			_strClassName = className;
		}

		/// <summary>
		/// True while the system draws with visual styles.
		/// </summary>
		public static bool IsThemed
		{
			get { return Application.RenderWithVisualStyles && VisualStyleRenderer.IsSupported; }
		}

		/// <summary>
		/// True when the class is drawn by the current visual style.
		/// </summary>
		public bool IsValid
		{
			get { return IsThemed && VisualStyleRenderer.IsElementDefined(VisualStyleElement.CreateElement(_strClassName, 0, 0)); }
		}

		/// <summary>
		/// Draws a part in its first (normal) state.
		/// </summary>
		public void DrawBackground(Graphics g, int partId, Rectangle rect)
		{
			DrawBackground(g, partId, 1, rect, Rectangle.Empty);
		}

		public void DrawBackground(Graphics g, int partId, int stateId, Rectangle rect)
		{
			DrawBackground(g, partId, stateId, rect, Rectangle.Empty);
		}

		/// <summary>
		/// An empty clip rectangle means no clipping.
		/// </summary>
		public void DrawBackground(Graphics g, int partId, int stateId, Rectangle rect, Rectangle clip)
		{
			VisualStyleRenderer renderer = new VisualStyleRenderer(_strClassName, partId, stateId);
			if (clip.IsEmpty)
			{
				renderer.DrawBackground(g, rect);
			}
			else
			{
				renderer.DrawBackground(g, rect, clip);
			}
		}

		/// <summary>
		/// The colour property (a TMT_ id) of a part in a state; Color.Empty when not themed.
		/// </summary>
		public Color GetThemeColor(int partId, int stateId, int propertyId)
		{
			if (!IsThemed)
			{
				return Color.Empty;
			}
			return new VisualStyleRenderer(_strClassName, partId, stateId).GetColor((ColorProperty) propertyId);
		}

		/// <summary>
		/// Gives the control's window the theme of the sub-application (null: the default one).
		/// Nothing to do where visual styles are not rendered.
		/// </summary>
		public static void SetWindowTheme(Control control, string subAppName)
		{
			if (IsThemed && control.IsHandleCreated)
			{
				SetWindowTheme(control.Handle, subAppName, null);
			}
		}

		/// <summary>
		/// Switches visual styles on or off for the whole application.
		/// </summary>
		public static void SGSSetEnabled(bool enabled)
		{
			if (VisualStyleInformation.IsSupportedByOS)
			{
				SetThemeAppProperties(enabled ? STAP.STAP_ALLOW_NONCLIENT | STAP.STAP_ALLOW_CONTROLS | STAP.STAP_ALLOW_WEBCONTENT : 0);
			}
		}

		/// <summary>
		/// A theme object that watches the control's messages for theme changes.
		/// </summary>
		public static ThemeSupport CreateHandler(string className, Control control)
		{
			return new ThemeSupport(control, className);
		}

		/// <summary>
		/// Returns true only when the message needs no further handling; a theme change repaints
		/// the control and still goes on to the control.
		/// </summary>
		public bool HandleMessage(ref Message m)
		{
			if (m.Msg == (int) Messages.WM_THEMECHANGED && _oControl != null)
			{
				_oControl.Invalidate(true);
			}
			return false;
		}

		public void Dispose()
		{
			_oControl = null;
		}
	}
}

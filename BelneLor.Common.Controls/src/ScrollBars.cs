using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Visual-style parts of the scroll bar class.
	/// </summary>
	public enum ScrollBarThemePart
	{
		ArrowButton = 1,
		HorizontalThumbButton = 2,
		VerticalThumbButton = 3,
		HorizontalLowerTrack = 4,
		HorizontalUpperTrack = 5,
		VerticalLowerTrack = 6,
		VerticalUpperTrack = 7,
		HorizontalGripper = 8,
		VerticalGripper = 9,
		SizeBox = 10
	}

	/// <summary>
	/// Visual-style states of a scroll bar arrow button.
	/// </summary>
	public enum ArrowButtonState
	{
		UpNormal = 1,
		UpHot = 2,
		UpPressed = 3,
		UpDisabled = 4,
		DownNormal = 5,
		DownHot = 6,
		DownPressed = 7,
		DownDisabled = 8,
		LeftNormal = 9,
		LeftHot = 10,
		LeftPressed = 11,
		LeftDisabled = 12,
		RightNormal = 13,
		RightHot = 14,
		RightPressed = 15,
		RightDisabled = 16
	}

	/// <summary>
	/// Bounds and pressed state of one part of a ScrollBar (a button, the thumb or a shaft).
	/// </summary>
	internal class ScrollBarPartInformation
	{
		private Rectangle _oRect;
		private ButtonState _eState = ButtonState.Normal;

		public int X { get { return _oRect.X; } set { _oRect.X = value; } }
		public int Y { get { return _oRect.Y; } set { _oRect.Y = value; } }
		public int Width { get { return _oRect.Width; } set { _oRect.Width = value; } }
		public int Height { get { return _oRect.Height; } set { _oRect.Height = value; } }
		public int Left { get { return _oRect.Left; } }
		public int Top { get { return _oRect.Top; } }
		public int Right { get { return _oRect.Right; } }
		public int Bottom { get { return _oRect.Bottom; } }
		public Rectangle Rect { get { return _oRect; } }

		public ButtonState State
		{
			get { return _eState; }
			set { _eState = value; }
		}
	}

	/// <summary>
	/// The list's scroll bar: the standard arrows-and-thumb bar (ShowStandard) or, when paging,
	/// the extended one that moves a page at a time (ShowExtended).
	/// </summary>
	public class ExtendedScrollBar : ScrollBar
	{
		private bool _bShowStandard = true;
		private bool _bShowExtended;

		[DefaultValue(true)]
		public bool ShowStandard
		{
			get { return _bShowStandard; }
			set { _bShowStandard = value; Invalidate(); }
		}

		[DefaultValue(false)]
		public bool ShowExtended
		{
			get { return _bShowExtended; }
			set { _bShowExtended = value; Invalidate(); }
		}
	}

	/// <summary>
	/// The corner box between the two scroll bars; with AllowSizing it shows a size grip.
	/// </summary>
	public class SizingScrollBar : Control
	{
		private bool _bAllowSizing;

		public SizingScrollBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);
		}

		[DefaultValue(false)]
		public bool AllowSizing
		{
			get { return _bAllowSizing; }
			set
			{
				_bAllowSizing = value;
				Cursor = value ? Cursors.SizeNWSE : Cursors.Default;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
			if (_bAllowSizing)
			{
				ControlPaint.DrawSizeGrip(e.Graphics, SystemColors.Control, ClientRectangle);
			}
			base.OnPaint(e);
		}
	}
}

/*
 * A custom-drawn scroll bar control that keeps an integer Value between Minimum and Maximum and
 * paints two arrow buttons, two shaft segments and a thumb, either with a visual theme or with
 * ControlPaint. CalculateLayout builds all five part rectangles and the two repeat timers from the
 * control size and the current Value. RecalcLayout later moves only the thumb and re-sizes the
 * shafts around it. Mouse, wheel and key input find the part with GetCursorPosition and call the
 * Move methods, which change Value, lay out again, repaint and raise Scroll; the Value setter
 * raises ValueChanged. Input and paint handlers use the parts and timers without null checks, so
 * CalculateLayout (called from OnResize and from design-mode property setters) must have run
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Printing;
using BelneLor.Common.UI;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Implements ISupportsThemes; themes are on by default, and painting falls back to plain
	/// ControlPaint drawing whenever no valid theme object exists.
	/// </summary>
	public class ScrollBar : System.Windows.Forms.UserControl, ISupportsThemes
  {
    #region Constants ------------------------------------------------------------------------
    /// <summary>
    /// Repeat interval in milliseconds that PageUp_Tick and PageDown_Tick switch to after their
    /// first tick, so a held press repeats quickly.
    /// </summary>
    private const int SMALL_INTERVAL = 50;
    /// <summary>
    /// First delay in milliseconds before a held press starts repeating; every release path puts
    /// the timer back to this value so the next press waits again.
    /// </summary>
    private const int LARGE_INTERVAL = 500;
    #endregion

    #region Data members ---------------------------------------------------------------------

    /// <summary>
    /// Step for shaft clicks and PageUp/PageDown; it also sets the thumb size and lowers the
    /// largest value reachable by moves to Maximum - LargeChange + 1.
    /// </summary>
    private int _iLargeChange = 10;
    private int _iMaximum = 100;
    private int _iMinimum = 0;
    private int _iSmallChange = 1;

    /// <summary>
    /// Shared by the page-up timer: true makes PageUp_Tick repeat page moves, false makes it repeat
    /// line moves. The timer serves both the shaft and the arrow button.
    /// </summary>
    private bool _bShaftMovingUp = false;
    private bool _bShaftMovingDown = false;

    /// <summary>
    /// The part hit at mouse down, or the part hovered while no button is down; OnMouseUp and
    /// OnMouseLeave use it to choose which part and timer to release.
    /// </summary>
    private ScrollBarPart _eCurrentMouseMove = ScrollBarPart.None;
    /// <summary>
    /// Set while a mouse button is down so OnMouseMove stops hover tracking until OnMouseUp.
    /// </summary>
    private bool _bMouseDownNow = false;
    /// <summary>
    /// Drag mode: while true, every mouse move goes to MoveThumb instead of hover tracking.
    /// </summary>
    private bool _bThumbMoving = false;
    /// <summary>
    /// Last cursor coordinate along the scrolling axis. CalculateNewPositionFromCursor turns the
    /// change since this value into the thumb's next position.
    /// </summary>
    private int _iOldCursorX = 0;
    private int _iOldCursorY = 0;

    /// <summary>
    /// Backing value, kept inside Minimum..Maximum by the Value setter.
    /// </summary>
    private int _iValue = 0;

    /// <summary>
    /// Both timers are created and hooked to their tick handlers on the first CalculateLayout call.
    /// </summary>
    private System.Windows.Forms.Timer _oPageUp = null;
    private System.Windows.Forms.Timer _oPageDown = null;

    private Orientation _eOrientation = Orientation.Vertical;
    /// <summary>
    /// Part rectangles plus the ButtonState used to draw each part. CalculateLayout creates them
    /// lazily and sizes them; RecalcLayout moves the thumb and shafts.
    /// </summary>
    private ScrollBarPartInformation _oThumb = null;
    private ScrollBarPartInformation _oUpperShaft = null;
    private ScrollBarPartInformation _oLowerShaft = null;
    private ScrollBarPartInformation _oLowerButton = null;
    private ScrollBarPartInformation _oUpperButton = null;

    /// <summary>
    /// Bit flags read and written only through GetState and SetState.
    /// </summary>
    private InternalState _internalState;
    /// <summary>
    /// Null when themes are switched off or the theme object reported itself invalid; each Draw
    /// method tests this to pick themed or ControlPaint drawing.
    /// </summary>
    private ThemeSupport _oTheme = null;

    private System.ComponentModel.Container components = null;
    #endregion

    #region Enumerations ---------------------------------------------------------------------
    /// <summary>
    /// Result of the hit test in GetCursorPosition; None means the cursor is outside every part
    /// rectangle.
    /// </summary>
    private enum ScrollBarPart
    {
      None = 0,
      Thumb = 1,
      UpperShaft = 2,
      LowerShaft = 3,
      LowerButton = 4,
      UpperButton = 5,
    }

    /// <summary>
    /// Flags so further bits can be combined with UseThemes in one field.
    /// </summary>
    [Flags]
    private enum InternalState
    {
      UseThemes = 0x0001,
    }
    #endregion

    #region Construction ---------------------------------------------------------------------

    public ScrollBar()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // Sets the theme flag and paint styles only; the theme object itself is built later, in
      // OnHandleCreated, once a window handle exists.
      OnInit();
    }

    #endregion

    #region Properties -----------------------------------------------------------------------
    /// <summary>
    /// At run time the setter only stores the value; the new orientation is applied the next time
    /// CalculateLayout runs, such as on resize. In the designer it lays out and repaints at once.
    /// </summary>
    [DefaultValue(System.Windows.Forms.Orientation.Vertical),
    System.ComponentModel.Browsable(true)]
    public System.Windows.Forms.Orientation Orientation
    {
      get
      {
        return (_eOrientation);
      }
      set
      {
        _eOrientation = value;

        if (DesignMode == true)
        {
          CalculateLayout();

          Invalidate();
          Update();
        }
      }
    }

    /// <summary>
    /// Like Orientation, a run-time change only takes effect at the next layout; it affects both
    /// the thumb size and the step of page moves.
    /// </summary>
    [Category("Behavior"),
    Description("The change in the position of the thumb when the user clicks in the scroll bar area or uses the pgup/pgdn.")]
    public int LargeChange
    {
      get
      {
        return (_iLargeChange);
      }
      set
      {
        _iLargeChange = value;

        if (DesignMode == true)
        {
          CalculateLayout();

          Invalidate();
          Update();
        }
      }
    }

    /// <summary>
    /// Stored without any check against Minimum or the current Value.
    /// </summary>
    [Category("Behavior"),
    Description("The maximum position of the thumb.")]
    public int Maximum
    {
      get
      {
        return (_iMaximum);
      }
      set
      {
        _iMaximum = value;

        if (DesignMode == true)
        {
          CalculateLayout();

          Invalidate();
          Update();
        }
      }
    }

    /// <summary>
    /// Stored without any check against Maximum or the current Value.
    /// </summary>
    [Category("Behavior"),
    Description("The minimum position of the thumb.")]
    public int Minimum
    {
      get
      {
        return (_iMinimum);
      }
      set
      {
        _iMinimum = value;

        if (DesignMode == true)
        {
          CalculateLayout();

          Invalidate();
          Update();
        }
      }
    }

    /// <summary>
    /// Step used by arrow buttons, arrow keys and the mouse wheel.
    /// </summary>
    [Category("Behavior"),
    Description("The change in the position of the thumb when the user clicks one of the arrows or uses an arrow key.")]
    public int SmallChange
    {
      get
      {
        return (_iSmallChange);
      }
      set
      {
        _iSmallChange = value;

        if (DesignMode == true)
        {
          CalculateLayout();

          Invalidate();
          Update();
        }
      }
    }

    /// <summary>
    /// Values outside Minimum..Maximum are ignored silently, with no event. An accepted value
    /// always raises ValueChanged, even when it equals the old value.
    /// </summary>
    [Category("Behavior"),
    Description("The position of the thumb.")]
    public int Value
    {
      get
      {
        return (_iValue);
      }
      set
      {
        if ((value >= Minimum) &&
            (value <= Maximum))
        {
          _iValue = value;
          // Before the first layout there is no thumb to move, so only the value is stored.
          if (_oThumb != null)
          {
            // At Minimum the thumb goes to its fixed minimum pixel position; otherwise it is
            // placed in proportion to (Value - Minimum) / (Maximum - LargeChange + 1 - Minimum).
            RecalcLayout((_iValue > Minimum) ? CalculateCurrentThumbPosition() : CalculateMinimumThumbPosition());
            Invalidate();
          }
          OnValueChanged(new System.EventArgs());
        }
      }
    }

    /// <summary>
    /// Reads and writes the UseThemes flag; a real change disposes and rebuilds the theme object.
    /// </summary>
    [Category("Appearance"),
    DefaultValue(true)]
    public bool UseThemes
    {
      get
      {
        return (GetState(InternalState.UseThemes));
      }
      set
      {
        if (UseThemes != value)
        {
          SetState(InternalState.UseThemes, value);
          // Rebuilds or drops the theme to match the new flag.
          OnInitTheme();
        }
      }
    }

    #endregion

    #region Initialization -------------------------------------------------------------------
    /// <summary>
    /// UserPaint, AllPaintingInWmPaint and Opaque together mean no background is erased, so OnPaint
    /// must cover the whole client area itself, which it does by drawing all five parts.
    /// DoubleBuffer avoids flicker during drags.
    /// </summary>
    private void OnInit()
    {
      // set internal state and flags
      _internalState = InternalState.UseThemes;
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.Opaque, true);
    }

    /// <summary>
    /// Always disposes the current theme first, so it is safe to call repeatedly, for example on
    /// every handle creation.
    /// </summary>
    private void OnInitTheme()
    {
      // kill old theme
      if (_oTheme != null)
      {
        _oTheme.Dispose();
        _oTheme = null;
      }

      // init new theme
      if (UseThemes == true)
      {
        // Opens theme data for the scroll bar class; when the result is not valid the field stays
        // null and drawing uses ControlPaint.
        _oTheme = new ThemeSupport(this, "SCROLLBAR");
        if (_oTheme.IsValid == false)
        {
          // err - turn off theme
          _oTheme = null;
        }
      }
    }
    #endregion

    #region Utilities ------------------------------------------------------------------------
    /// <summary>
    /// Sets or clears the given bits and returns whether they were set before the call.
    /// </summary>
    private bool SetState(InternalState state, bool set)
    {
      // get original
      bool bOriginal = GetState(state);
      if (set == true)
      {
        _internalState |= state;
        return bOriginal;
      }

      // clear state
      _internalState = (_internalState & ~state);
      return bOriginal;
    }

    /// <summary>
    /// True when any of the given bits is set.
    /// </summary>
    private bool GetState(InternalState state)
    {
      return (_internalState & state) != 0;
    }

    /// <summary>
    /// Full layout along the chosen axis. Buttons come first because the thumb size calculation
    /// reads their sizes. For example, Height 200 with 17-pixel arrows leaves a 166-pixel track;
    /// with Minimum 0, Maximum 100 and LargeChange 10 the thumb is round(166 / 10) = 17 pixels
    /// high.
    /// </summary>
    private void CalculateLayout()
    {
      // init our objects
      if (_oPageUp == null)
      {
        // Timers are created stopped, with the long first interval, so a press waits
        // LARGE_INTERVAL before repeating.
        _oPageUp = new System.Windows.Forms.Timer();
        _oPageUp.Stop();
        _oPageUp.Interval = LARGE_INTERVAL;
        _oPageUp.Tick += new EventHandler(PageUp_Tick);
      }

      if (_oPageDown == null)
      {
        _oPageDown = new System.Windows.Forms.Timer();
        _oPageDown.Stop();
        _oPageDown.Interval = LARGE_INTERVAL;
        _oPageDown.Tick += new EventHandler(PageDown_Tick);
      }

      // Each part object is created only once, then re-sized on every later call.
      if (_oThumb == null)
      {
        _oThumb = new ScrollBarPartInformation();
      }

      if (_oUpperShaft == null)
      {
        _oUpperShaft = new ScrollBarPartInformation();
      }

      if (_oLowerShaft == null)
      {
        _oLowerShaft = new ScrollBarPartInformation();
      }

      if (_oUpperButton == null)
      {
        _oUpperButton = new ScrollBarPartInformation();
      }

      if (_oLowerButton == null)
      {
        _oLowerButton = new ScrollBarPartInformation();
      }

      // Vertical: buttons span the full width at the top and bottom, and the thumb and shafts fill
      // the track between them.
      if (Orientation == Orientation.Vertical)
      {
        _oUpperButton.X = 0;
        _oUpperButton.Y = 0;
        _oUpperButton.Width = Width;
        _oUpperButton.Height = SystemInformation.VerticalScrollBarArrowHeight;

        _oLowerButton.X = 0;
        _oLowerButton.Y = Height - SystemInformation.VerticalScrollBarArrowHeight;
        _oLowerButton.Width = Width;
        _oLowerButton.Height = SystemInformation.VerticalScrollBarArrowHeight;

        _oThumb.X = 0;
        // The thumb is placed at the current Value once its size is known; at Minimum it stays just
        // below the upper button. Both shafts are sized from it, so the thumb must be laid
        // out before them.
        _oThumb.Y = _oUpperButton.Bottom;
        _oThumb.Width = Width;
        _oThumb.Height = CalculateThumbHeight();
        if (Value > Minimum)
        {
          _oThumb.Y = CalculateCurrentThumbPosition();
        }

        _oUpperShaft.X = 0;
        _oUpperShaft.Y = _oUpperButton.Bottom;
        _oUpperShaft.Width = Width;
        // The upper shaft runs from the upper button down to the thumb; at Minimum its height is
        // zero or close to zero.
        _oUpperShaft.Height = _oThumb.Top - _oUpperShaft.Top;

        _oLowerShaft.X = 0;
        _oLowerShaft.Y = _oThumb.Bottom;
        _oLowerShaft.Width = Width;
        // The lower shaft fills the gap from the thumb to the lower button.
        _oLowerShaft.Height = _oLowerButton.Top - _oLowerShaft.Top;
      }
      else
      {
        // Horizontal mirror of the vertical layout: widths take the place of heights, with the
        // upper button on the left and the lower button on the right.
        _oUpperButton.X = 0;
        _oUpperButton.Y = 0;
        _oUpperButton.Width = SystemInformation.HorizontalScrollBarArrowWidth;
        _oUpperButton.Height = Height;

        _oLowerButton.X = Width - SystemInformation.HorizontalScrollBarArrowWidth;
        _oLowerButton.Y = 0;
        _oLowerButton.Width = SystemInformation.HorizontalScrollBarArrowWidth;
        _oLowerButton.Height = Height;

        _oThumb.X = _oUpperButton.Right;
        _oThumb.Y = 0;
        _oThumb.Width = CalculateThumbWidth();
        _oThumb.Height = Height;
        if (Value > Minimum)
        {
          _oThumb.X = CalculateCurrentThumbPosition();
        }

        _oUpperShaft.X = _oUpperButton.Right;
        _oUpperShaft.Y = 0;
        _oUpperShaft.Width = _oThumb.Left - _oUpperButton.Right;
        _oUpperShaft.Height = Height;

        _oLowerShaft.X = _oThumb.Right;
        _oLowerShaft.Y = 0;
        _oLowerShaft.Width = _oLowerButton.Left - _oThumb.Right;
        _oLowerShaft.Height = Height;
      }
    }

    /// <summary>
    /// Moves the thumb to the given pixel coordinate along the axis and re-sizes both shafts around
    /// it. The thumb size and both buttons keep the sizes from the last CalculateLayout.
    /// </summary>
    private void RecalcLayout(int iThumb)
    {
      if (Orientation == Orientation.Vertical)
      {
        _oThumb.X = 0;
        _oThumb.Y = iThumb;
        _oThumb.Width = Width;

        _oUpperShaft.X = 0;
        _oUpperShaft.Y = _oUpperButton.Bottom;
        _oUpperShaft.Width = Width;
        _oUpperShaft.Height = _oThumb.Top - _oUpperShaft.Top;

        _oLowerShaft.X = 0;
        _oLowerShaft.Y = _oThumb.Bottom;
        _oLowerShaft.Width = Width;
        _oLowerShaft.Height = _oLowerButton.Top - _oLowerShaft.Top;
      }
      else
      {
        _oThumb.X = iThumb;
        _oThumb.Y = 0;

        _oUpperShaft.X = _oUpperButton.Right;
        _oUpperShaft.Y = 0;
        _oUpperShaft.Width = _oThumb.Left - _oUpperButton.Right;
        _oUpperShaft.Height = Height;

        _oLowerShaft.X = _oThumb.Right;
        _oLowerShaft.Y = 0;
        _oLowerShaft.Width = _oLowerButton.Left - _oThumb.Right;
        _oLowerShaft.Height = Height;
      }
    }

    /// <summary>
    /// Hit test against the current cursor position. Later checks overwrite earlier ones, so where
    /// rectangles share an edge the buttons win over the shafts and the shafts win over the thumb.
    /// Left edges count as inside and right edges do not, while both top and bottom edges count as
    /// inside.
    /// </summary>
    private ScrollBarPart GetCursorPosition()
    {
      ScrollBarPart ePart = ScrollBarPart.None;
      Point oPoint = PointToClient(Cursor.Position);

      if ((oPoint.X >= _oThumb.Left) && (oPoint.X < _oThumb.Right) &&
          (oPoint.Y >= _oThumb.Top) && (oPoint.Y <= _oThumb.Bottom))
      {
        ePart = ScrollBarPart.Thumb;
      }

      if ((oPoint.X >= _oUpperShaft.Left) && (oPoint.X < _oUpperShaft.Right) &&
          (oPoint.Y >= _oUpperShaft.Top) && (oPoint.Y <= _oUpperShaft.Bottom))
      {
        ePart = ScrollBarPart.UpperShaft;
      }

      if ((oPoint.X >= _oLowerShaft.Left) && (oPoint.X < _oLowerShaft.Right) &&
          (oPoint.Y >= _oLowerShaft.Top) && (oPoint.Y <= _oLowerShaft.Bottom))
      {
        ePart = ScrollBarPart.LowerShaft;
      }

      if ((oPoint.X >= _oLowerButton.Left) && (oPoint.X < _oLowerButton.Right) &&
          (oPoint.Y >= _oLowerButton.Top) && (oPoint.Y <= _oLowerButton.Bottom))
      {
        ePart = ScrollBarPart.LowerButton;
      }

      if ((oPoint.X >= _oUpperButton.Left) && (oPoint.X < _oUpperButton.Right) &&
          (oPoint.Y >= _oUpperButton.Top) && (oPoint.Y <= _oUpperButton.Bottom))
      {
        ePart = ScrollBarPart.UpperButton;
      }

      return (ePart);
    }

    /// <summary>
    /// Thumb height is the track length divided by how many LargeChange steps fit in the range,
    /// with a floor of 10 pixels. For example, a 166-pixel track with range 0..1000 and LargeChange
    /// 10 gives 166 / 100 = 1.66, rounded to 2, then raised to 10. It returns 0 when Maximum or
    /// LargeChange is 0.
    /// </summary>
    private int CalculateThumbHeight()
    {
      int iThumbHeight = 0;

      if ((Maximum == 0) || (LargeChange == 0))
      {
        // Err
        iThumbHeight = 0;
      }
      else
      {
        // Get the size of the scroll area
        float fScrollArea = (float)(Height - _oLowerButton.Height - _oUpperButton.Height);

        // how many large changes will fit in the value range
        float fValueRange = (Convert.ToSingle(Maximum) - Convert.ToSingle(Minimum)) /
          Convert.ToSingle(LargeChange);

        // find the percentage of the scroll area the thumb should represent
        iThumbHeight = Convert.ToInt32(fScrollArea / fValueRange);

        // thumb must not be less than 10 pixels
        if (iThumbHeight < 10)
        {
          iThumbHeight = 10;
        }
      }

      return iThumbHeight;
    }

    /// <summary>
    /// Horizontal counterpart of CalculateThumbHeight: the same formula and 10-pixel floor, using
    /// widths.
    /// </summary>
    private int CalculateThumbWidth()
    {
      int iThumbWidth = 0;

      if ((Maximum == 0) || (LargeChange == 0))
      {
        // Err
        iThumbWidth = 0;
      }
      else
      {
        // Get the size of the scroll area
        float fScrollArea = (float)(Width - _oLowerButton.Width - _oUpperButton.Width);

        // how many large changes will fit in the value range
        float fValueRange = (Convert.ToSingle(Maximum) - Convert.ToSingle(Minimum)) /
          Convert.ToSingle(LargeChange);

        // find the percentage of the scroll area the thumb should represent
        iThumbWidth = Convert.ToInt32(fScrollArea / fValueRange);

        // thumb must not be less than 10 pixels
        if (iThumbWidth < 10)
        {
          iThumbWidth = 10;
        }
      }

      return iThumbWidth;
    }

    private int CalculateMinimumValue()
    {
      return (Minimum);
    }

    /// <summary>
    /// The largest value the Move methods and dragging set; with Maximum 100 and LargeChange 10 it
    /// is 91.
    /// </summary>
    private int CalculateMaximumValue()
    {
      return (Maximum - LargeChange + 1);
    }

    /// <summary>
    /// Pixel coordinate of the thumb at Minimum: one pixel past the upper or left button.
    /// </summary>
    private int CalculateMinimumThumbPosition()
    {
      int iMinPosition = 0;

      if (Orientation == Orientation.Vertical)
      {
        iMinPosition = _oUpperButton.Bottom + 1;
      }
      else
      {
        iMinPosition = _oUpperButton.Right + 1;
      }
      return (iMinPosition);
    }

    /// <summary>
    /// Pixel coordinate of the thumb at the largest reachable value: the lower or right button's
    /// near edge minus the thumb size, and one pixel less again when horizontal.
    /// </summary>
    private int CalculateMaximumThumbPosition()
    {
      int iMaxPosition = 0;

      if (Orientation == Orientation.Vertical)
      {
        iMaxPosition = _oLowerButton.Top - _oThumb.Height;
      }
      else
      {
        iMaxPosition = _oLowerButton.Left - _oThumb.Width - 1;
      }
      return (iMaxPosition);
    }

    /// <summary>
    /// Number of pixels the thumb can travel, which maps to the value span returned by
    /// CalculateRange.
    /// </summary>
    private float CalculateScrollArea()
    {
      return ((float)(CalculateMaximumThumbPosition() - CalculateMinimumThumbPosition()));
    }

    /// <summary>
    /// Value span from Minimum to Maximum - LargeChange + 1.
    /// </summary>
    private float CalculateRange()
    {
      return (Convert.ToSingle(CalculateMaximumValue()) - Convert.ToSingle(CalculateMinimumValue()));
    }

    /// <summary>
    /// Maps Value to a pixel coordinate. For example, Value 50, range 0..91 and a 100-pixel travel
    /// give 50 / 91 * 100 = 54.9, plus the start offset. Convert.ToInt32 rounds to the nearest
    /// integer, and halves go to the even neighbour.
    /// </summary>
    private int CalculateCurrentThumbPosition()
    {
      // get the current value range value
      float fCurrentValue = Convert.ToSingle(Value) - Convert.ToSingle(Minimum);

      // get the value range (max - min)
      float fRange = CalculateRange();

      // get the scroll area
      float fScrollArea = CalculateScrollArea();

      // calculate position
      float fPosition = (fCurrentValue / fRange) * fScrollArea;

      // add top or left offset
      if (Orientation == Orientation.Vertical)
      {
        fPosition = fPosition + (_oUpperButton.Bottom + 1);
      }
      else
      {
        fPosition = fPosition + (_oUpperButton.Right + 1);
      }
      return (Convert.ToInt32(fPosition));
    }

    /// <summary>
    /// Inverse of CalculateCurrentThumbPosition: it reads the thumb's current pixel position, so
    /// the thumb must already have been moved before this is called. For example, an offset of 55
    /// on a 100-pixel travel with range 91 and Minimum 0 gives round(50.05) = 50.
    /// </summary>
    private int CalculateValue()
    {
      // get the scroll area
      float fScrollArea = CalculateScrollArea();

      // get the value range
      float fRange = CalculateRange();

      float fThumbPosition;
      // get thumb position
      if (Orientation == Orientation.Vertical)
      {
        fThumbPosition = _oThumb.Top - (_oUpperButton.Bottom + 1);
      }
      else
      {
        fThumbPosition = _oThumb.Left - (_oUpperButton.Right + 1);
      }

      return (Convert.ToInt32(((fThumbPosition / fScrollArea) * fRange) + Convert.ToSingle(Minimum)));
    }

    /// <summary>
    /// Adds the cursor's movement since the last call to the thumb's current coordinate, then
    /// stores the new cursor coordinate. Each call consumes that movement, so it must run exactly
    /// once per mouse move.
    /// </summary>
    private int CalculateNewPositionFromCursor()
    {
      int iNewPosition = 0;
      Point oPoint = PointToClient(Cursor.Position);

      if (Orientation == Orientation.Vertical)
      {
        iNewPosition = (oPoint.Y + _oThumb.Y) - _iOldCursorY;
        _iOldCursorY = oPoint.Y;
      }
      else
      {
        iNewPosition = (oPoint.X + _oThumb.X) - _iOldCursorX;
        _iOldCursorX = oPoint.X;
      }
      return (iNewPosition);
    }
    #endregion

    #region Paint ----------------------------------------------------------------------------
    /// <summary>
    /// Without a theme, ControlPaint draws an up or left arrow in the part's state. With a theme,
    /// the Normal, Pushed and Inactive states map to the matching arrow-button theme state; any
    /// other state draws nothing.
    /// </summary>
    private void DrawUpperButton(System.Drawing.Graphics oGraphics)
    {
      if (_oTheme == null)
      {
        if (Orientation == Orientation.Vertical)
        {
          ControlPaint.DrawScrollButton(oGraphics, _oUpperButton.Rect, ScrollButton.Up, _oUpperButton.State);
        }
        else
        {
          ControlPaint.DrawScrollButton(oGraphics, _oUpperButton.Rect, ScrollButton.Left, _oUpperButton.State);
        }
      }
      else
      {
        switch (_oUpperButton.State)
        {
          case ButtonState.Normal:
            if (Orientation == Orientation.Vertical)
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.UpNormal), _oUpperButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            else
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.LeftNormal), _oUpperButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            break;
          case ButtonState.Pushed:
            if (Orientation == Orientation.Vertical)
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.UpPressed), _oUpperButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            else
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.LeftPressed), _oUpperButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            break;
          case ButtonState.Inactive:
            if (Orientation == Orientation.Vertical)
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.UpDisabled), _oUpperButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            else
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.LeftDisabled), _oUpperButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            break;
        }
      }
    }

    /// <summary>
    /// Same as DrawUpperButton but with down or right arrows.
    /// </summary>
    private void DrawLowerButton(System.Drawing.Graphics oGraphics)
    {
      if (_oTheme == null)
      {
        if (Orientation == Orientation.Vertical)
        {
          ControlPaint.DrawScrollButton(oGraphics, _oLowerButton.Rect, ScrollButton.Down, _oLowerButton.State);
        }
        else
        {
          ControlPaint.DrawScrollButton(oGraphics, _oLowerButton.Rect, ScrollButton.Right, _oLowerButton.State);
        }
      }
      else
      {
        switch (_oLowerButton.State)
        {
          case ButtonState.Normal:
            if (Orientation == Orientation.Vertical)
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.DownNormal), _oLowerButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            else
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.RightNormal), _oLowerButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            break;
          case ButtonState.Pushed:
            if (Orientation == Orientation.Vertical)
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.DownPressed), _oLowerButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            else
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.RightPressed), _oLowerButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            break;
          case ButtonState.Inactive:
            if (Orientation == Orientation.Vertical)
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.DownDisabled), _oLowerButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            else
            {
              _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.ArrowButton),
                Convert.ToInt32(ArrowButtonState.RightDisabled), _oLowerButton.Rect, new Rectangle(0, 0, 0, 0));
            }
            break;
        }
      }
    }

    /// <summary>
    /// A disabled thumb is painted like empty track (a white fill, or the themed lower track), so
    /// it is not visible. An enabled themed thumb is drawn as the thumb button with the gripper on
    /// top.
    /// </summary>
    private void DrawThumb(System.Drawing.Graphics oGraphics)
    {
      if (_oTheme == null)
      {
        if (_oThumb.State != ButtonState.Inactive)
        {
          ControlPaint.DrawButton(oGraphics, _oThumb.Rect, _oThumb.State);
        }
        else
        {
          // clear
          oGraphics.FillRectangle(new SolidBrush(Color.White), _oThumb.Rect);
        }

      }
      else
      {
        if (Orientation == Orientation.Vertical)
        {
          if (_oThumb.State == ButtonState.Inactive)
          {
            _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.VerticalLowerTrack),
              _oThumb.Rect);
          }
          else
          {
            _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.VerticalThumbButton),
              _oThumb.Rect);
            _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.VerticalGripper),
              _oThumb.Rect);
          }
        }
        else
        {
          if (_oThumb.State == ButtonState.Inactive)
          {
            _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.HorizontalLowerTrack),
              _oThumb.Rect);
          }
          else
          {
            _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.HorizontalThumbButton),
              _oThumb.Rect);
            _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.HorizontalGripper),
              _oThumb.Rect);
          }
        }
      }
    }

    /// <summary>
    /// Unthemed, a pressed shaft is filled black and an idle one white; themed drawing ignores the
    /// pressed state.
    /// </summary>
    private void DrawUpperShaft(System.Drawing.Graphics oGraphics)
    {
      if (_oTheme == null)
      {
        if (_oUpperShaft.State == ButtonState.Pushed)
        {
          oGraphics.FillRectangle(new SolidBrush(Color.Black), _oUpperShaft.Rect);
        }
        else
        {
          // clear
          oGraphics.FillRectangle(new SolidBrush(Color.White), _oUpperShaft.Rect);
        }
      }
      else
      {
        if (Orientation == Orientation.Vertical)
        {
          _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.VerticalUpperTrack), _oUpperShaft.Rect);
        }
        else
        {
          _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.HorizontalUpperTrack), _oUpperShaft.Rect);
        }
      }
    }

    /// <summary>
    /// Same as DrawUpperShaft, for the segment between the thumb and the lower button.
    /// </summary>
    private void DrawLowerShaft(System.Drawing.Graphics oGraphics)
    {
      if (_oTheme == null)
      {
        if (_oLowerShaft.State == ButtonState.Pushed)
        {
          oGraphics.FillRectangle(new SolidBrush(Color.Black), _oLowerShaft.Rect);
        }
        else
        {
          // clear
          oGraphics.FillRectangle(new SolidBrush(Color.White), _oLowerShaft.Rect);
        }
      }
      else
      {
        if (Orientation == Orientation.Vertical)
        {
          _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.VerticalLowerTrack), _oLowerShaft.Rect);
        }
        else
        {
          _oTheme.DrawBackground(oGraphics, Convert.ToInt32(ScrollBarThemePart.HorizontalLowerTrack), _oLowerShaft.Rect);
        }
      }
    }
    #endregion

    #region Events ---------------------------------------------------------------------------

    /// <summary>
    /// Scroll carries the new Value with type ThumbPosition from every Move method.
    /// </summary>
    public delegate void ScrollEventHandler(object sender, System.Windows.Forms.ScrollEventArgs oArgs);
    public delegate void ValueChangedHandler(object sender, EventArgs oArgs);

    public event ScrollEventHandler Scroll;
    public event ValueChangedHandler ValueChanged;

    /// <summary>
    /// Raises Scroll when there are handlers; it is called after each Move method has changed the
    /// value and repainted.
    /// </summary>
    protected void OnScroll(ScrollEventArgs oArgs)
    {
      if (Scroll != null)
      {
        Scroll(this, oArgs);
      }
    }

    /// <summary>
    /// Raises ValueChanged; only the Value setter calls it.
    /// </summary>
    protected void OnValueChanged(EventArgs oArgs)
    {
      if (ValueChanged != null)
      {
        ValueChanged(this, oArgs);
      }
    }
    #endregion

    #region Overridables ---------------------------------------------------------------------
    /// <summary>
    /// Lays out from scratch for the new size, keeping the current Value; this is also the usual
    /// first call that creates the parts and timers.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
      CalculateLayout();
      Invalidate();
    }

    /// <summary>
    /// Paints each part over its own rectangle; together they cover the client area, as the Opaque
    /// style requires.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics oGraphics = e.Graphics;

      oGraphics.SmoothingMode = SmoothingMode.None;
      this.DrawLowerButton(oGraphics);
      this.DrawUpperShaft(oGraphics);
      this.DrawThumb(oGraphics);
      this.DrawLowerShaft(oGraphics);
      this.DrawUpperButton(oGraphics);
    }

    /// <summary>
    /// The press is tied to the part under the cursor. Shaft and button presses move once at once
    /// and start the matching timer, which repeats after LARGE_INTERVAL; a thumb press only starts
    /// drag mode.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      _eCurrentMouseMove = GetCursorPosition();
      switch (_eCurrentMouseMove)
      {
        case ScrollBarPart.Thumb:
          _bThumbMoving = true;
          _oThumb.State = ButtonState.Pushed;

          break;
        case ScrollBarPart.UpperShaft:
          _oUpperShaft.State = ButtonState.Pushed;

          MoveShaftUp();
          // Set after the first page move so the timer's ticks keep paging instead of moving by
          // lines.
          _bShaftMovingUp = true;

          _oPageUp.Start();
          break;
        case ScrollBarPart.LowerShaft:
          _oLowerShaft.State = ButtonState.Pushed;

          MoveShaftDown();
          _bShaftMovingDown = true;

          _oPageDown.Start();
          break;
        case ScrollBarPart.UpperButton:
          _oUpperButton.State = ButtonState.Pushed;

          MoveThumbUp();

          _oPageUp.Start();
          break;
        case ScrollBarPart.LowerButton:
          _oLowerButton.State = ButtonState.Pushed;

          MoveThumbDown();

          _oPageDown.Start();
          break;
      }

      // Records the press and the cursor coordinate along the axis as the starting point for a
      // drag.
      _bMouseDownNow = true;
      if (Orientation == Orientation.Vertical)
      {
        _iOldCursorY = e.Y;
      }
      else
      {
        _iOldCursorX = e.X;
      }
    }

    protected override void OnMouseEnter(EventArgs e)
    {
    }

    protected override void OnMouseHover(EventArgs e)
    {
    }

    /// <summary>
    /// Leaving the control while pressing stops the running repeat timer and resets its interval,
    /// then clears the recorded part.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
      switch (_eCurrentMouseMove)
      {
        case ScrollBarPart.Thumb:
          _oThumb.State = ButtonState.Normal;
          break;
        case ScrollBarPart.UpperShaft:
          _oUpperShaft.State = ButtonState.Normal;
          _bShaftMovingUp = false;

          _oPageUp.Stop();
          _oPageUp.Interval = LARGE_INTERVAL;
          break;
        case ScrollBarPart.LowerShaft:
          _oLowerShaft.State = ButtonState.Normal;
          _bShaftMovingDown = false;

          _oPageDown.Stop();
          _oPageDown.Interval = LARGE_INTERVAL;
          break;
        case ScrollBarPart.UpperButton:
          _oLowerButton.State = ButtonState.Normal;

          _oPageUp.Stop();
          _oPageUp.Interval = LARGE_INTERVAL;
          break;
        case ScrollBarPart.LowerButton:
          _oUpperButton.State = ButtonState.Normal;

          _oPageDown.Stop();
          _oPageDown.Interval = LARGE_INTERVAL;
          break;
      }

      Invalidate();
      Update();

      _eCurrentMouseMove = ScrollBarPart.None;
    }

    /// <summary>
    /// While dragging, every move goes to MoveThumb. With no button down, a redraw happens only
    /// when the hovered part changes.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      ScrollBarPart ePart;

      if (_bThumbMoving == true)
      {
        MoveThumb();
      }
      else
      {
        if (_bMouseDownNow == false)
        {
          // determine where the cursor is
          ePart = GetCursorPosition();

          if (ePart != _eCurrentMouseMove)
          {
            // cursor moved to other part
            switch (_eCurrentMouseMove)
            {
              case ScrollBarPart.Thumb:
                _oThumb.State = ButtonState.Normal;
                break;
              case ScrollBarPart.UpperButton:
                _oUpperButton.State = ButtonState.Normal;
                break;
              case ScrollBarPart.LowerButton:
                _oLowerButton.State = ButtonState.Normal;
                break;
            }
            _eCurrentMouseMove = ePart;

            switch (_eCurrentMouseMove)
            {
              case ScrollBarPart.Thumb:
                _oThumb.State = ButtonState.Normal;
                break;
              case ScrollBarPart.UpperButton:
                _oUpperButton.State = ButtonState.Normal;
                break;
              case ScrollBarPart.LowerButton:
                _oLowerButton.State = ButtonState.Normal;
                break;
            }

            Invalidate();
            Update();
          }
        }
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      // Clearing both flags ends any drag, and hover tracking resumes on the next mouse move.
      _bMouseDownNow = false;
      _bThumbMoving = false;

      // The part recorded in OnMouseDown decides what is released here, so the timer started there
      // is stopped for that same part.
      switch (_eCurrentMouseMove)
      {
        case ScrollBarPart.Thumb:
          _oThumb.State = ButtonState.Normal;
          break;
        case ScrollBarPart.UpperShaft:
          _oUpperShaft.State = ButtonState.Normal;
          _bShaftMovingUp = false;

          _oPageUp.Stop();
          _oPageUp.Interval = LARGE_INTERVAL;
          break;
        case ScrollBarPart.LowerShaft:
          _oLowerShaft.State = ButtonState.Normal;
          _bShaftMovingDown = false;

          _oPageDown.Stop();
          _oPageDown.Interval = LARGE_INTERVAL;
          break;
        case ScrollBarPart.UpperButton:
          _oLowerButton.State = ButtonState.Normal;

          _oPageUp.Stop();
          _oPageUp.Interval = LARGE_INTERVAL;
          break;
        case ScrollBarPart.LowerButton:
          _oUpperButton.State = ButtonState.Normal;

          _oPageDown.Stop();
          _oPageDown.Interval = LARGE_INTERVAL;
          break;
      }

      Invalidate();
      Update();

      _eCurrentMouseMove = ScrollBarPart.None;
    }

    /// <summary>
    /// Each wheel event moves by one SmallChange whatever the size of Delta; a Delta of 0 counts as
    /// a downward move.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {
      if (e.Delta > 0)
      {
        // up
        MoveThumbUp();
      }
      else
      {
        // down
        MoveThumbDown();
      }
    }

    /// <summary>
    /// Releasing an arrow or page key stops the repeat timer that ProcessDialogKey started, and
    /// resets its interval.
    /// </summary>
    protected override void OnKeyUp(KeyEventArgs e)
    {
      switch (e.KeyData)
      {
        case Keys.PageUp:
        case Keys.Up:
          if (Orientation == Orientation.Vertical)
          {
            _oLowerButton.State = ButtonState.Normal;
            _bShaftMovingUp = false;

            _oPageUp.Stop();
            _oPageUp.Interval = LARGE_INTERVAL;
          }
          break;
        case Keys.PageDown:
        case Keys.Down:
          if (Orientation == Orientation.Vertical)
          {
            _oUpperButton.State = ButtonState.Normal;
            _bShaftMovingDown = false;

            _oPageDown.Stop();
            _oPageDown.Interval = LARGE_INTERVAL;
          }
          break;
        case Keys.Left:
          if (Orientation == Orientation.Horizontal)
          {
            _oLowerButton.State = ButtonState.Normal;
            _bShaftMovingUp = false;

            _oPageUp.Stop();
            _oPageUp.Interval = LARGE_INTERVAL;
          }
          break;
        case Keys.Right:
          if (Orientation == Orientation.Horizontal)
          {
            _oUpperButton.State = ButtonState.Normal;
            _bShaftMovingDown = false;

            _oPageDown.Stop();
            _oPageDown.Interval = LARGE_INTERVAL;
          }
          break;
      }

      Invalidate();
      Update();
    }

    /// <summary>
    /// Handled here because arrow keys would otherwise move focus before reaching key events. Keys
    /// that do not match the orientation are still reported as processed and do nothing.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      // Arrow and page keys count as processed unless a move throws, in which case false is
      // returned; other keys go to the base.
      bool bProcessed = true;

      try
      {
        switch (keyData)
        {
          case Keys.Up:
            // The Enabled check ignores the keyboard's own auto-repeat while the timer runs, so
            // the timer alone paces a held key.
            if ((Orientation == Orientation.Vertical) &&
                (_oPageUp.Enabled == false))
            {
              _oUpperButton.State = ButtonState.Pushed;

              MoveThumbUp();

              _oPageUp.Start();
            }
            break;
          case Keys.Down:
            if ((Orientation == Orientation.Vertical) &&
                (_oPageDown.Enabled == false))
            {
              _oLowerButton.State = ButtonState.Pushed;

              MoveThumbDown();

              _oPageDown.Start();
            }
            break;
          case Keys.PageUp:
            if ((Orientation == Orientation.Vertical) &&
                (_oPageUp.Enabled == false))
            {
              _oUpperButton.State = ButtonState.Pushed;

              MoveShaftUp();
              // Switches the page-up timer into page mode, so its ticks keep paging.
              _bShaftMovingUp = true;

              _oPageUp.Start();
            }
            break;
          case Keys.PageDown:
            if ((Orientation == Orientation.Vertical) &&
                (_oPageDown.Enabled == false))
            {
              _oLowerButton.State = ButtonState.Pushed;

              MoveShaftDown();
              _bShaftMovingDown = true;

              _oPageDown.Start();
            }
            break;
          case Keys.Left:
            if ((Orientation == Orientation.Horizontal) &&
                (_oPageUp.Enabled == false))
            {
              _oUpperButton.State = ButtonState.Pushed;

              MoveThumbUp();

              _oPageUp.Start();
            }
            break;
          case Keys.Right:
            if ((Orientation == Orientation.Horizontal) &&
                (_oPageDown.Enabled == false))
            {
              _oLowerButton.State = ButtonState.Pushed;

              MoveThumbDown();

              _oPageDown.Start();
            }
            break;
          default:
            bProcessed = base.ProcessDialogKey(keyData);
            break;
        }
      }
      catch (Exception)
      {
        bProcessed = false;
      }
      return (bProcessed);
    }
    #endregion

    #region Timer events ---------------------------------------------------------------------

    /// <summary>
    /// In page mode a mouse-driven repeat skips moves while the cursor is over the thumb, so paging
    /// stops once the thumb reaches the cursor. In line mode it moves by SmallChange.
    /// </summary>
    private void PageUp_Tick(object sender, EventArgs eArgs)
    {
      if (_bShaftMovingUp == true)
      {
        if (_oLowerButton.State == ButtonState.Pushed)
        {
          MoveShaftUp();
        }
        else
        {
          if (GetCursorPosition() != ScrollBarPart.Thumb)
          {
            MoveShaftUp();
          }
        }
      }
      else
      {
        MoveThumbUp();
      }
      // After the first tick the interval drops to SMALL_INTERVAL, giving a 500 ms wait and then a
      // step every 50 ms.
      _oPageUp.Interval = SMALL_INTERVAL;
    }

    /// <summary>
    /// Downward counterpart of PageUp_Tick.
    /// </summary>
    private void PageDown_Tick(object sender, EventArgs eArgs)
    {
      if (_bShaftMovingDown == true)
      {
        if (_oUpperButton.State == ButtonState.Pushed)
        {
          MoveShaftDown();
        }
        else
        {
          if (GetCursorPosition() != ScrollBarPart.Thumb)
          {
            MoveShaftDown();
          }
        }
      }
      else
      {
        MoveThumbDown();
      }
      _oPageDown.Interval = SMALL_INTERVAL;
    }

    #endregion

    #region Move -----------------------------------------------------------------------------
    /// <summary>
    /// Moves one LargeChange toward Minimum and clamps there; for example, Value 5 with LargeChange
    /// 10 becomes 0. At Minimum it does nothing and raises no Scroll.
    /// </summary>
    private void MoveShaftUp()
    {
      int iThumb = 0;
      int iMinimumValue = CalculateMinimumValue();

      if (Value > iMinimumValue)
      {
        if ((Value - LargeChange) < iMinimumValue)
        {
          Value = iMinimumValue;
        }
        else
        {
          Value = Value - LargeChange;
        }

        // At Minimum the thumb snaps to its fixed start position. This overrides the layout the
        // Value setter has just done.
        if (Value == iMinimumValue)
        {
          iThumb = CalculateMinimumThumbPosition();
        }
        else
        {
          iThumb = CalculateCurrentThumbPosition();
        }

        RecalcLayout(iThumb);
        Invalidate();
        Update();

        OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, Value));
      }
    }

    /// <summary>
    /// Moves one LargeChange toward Maximum - LargeChange + 1 and clamps there. For example, with
    /// Maximum 100 and LargeChange 10, Value 85 becomes 91, not 95.
    /// </summary>
    private void MoveShaftDown()
    {
      int iThumb = 0;
      int iMaxValue = CalculateMaximumValue();

      if (Value < iMaxValue)
      {
        if ((Value + LargeChange) > iMaxValue)
        {
          Value = iMaxValue;
        }
        else
        {
          Value = Value + LargeChange;
        }

        // At the limit the thumb is placed exactly against the lower button, not where the rounded
        // proportional position would put it.
        if (Value == iMaxValue)
        {
          iThumb = CalculateMaximumThumbPosition();
        }
        else
        {
          iThumb = CalculateCurrentThumbPosition();
        }

        RecalcLayout(iThumb);
        Invalidate();
        Update();

        OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, Value));
      }
    }

    /// <summary>
    /// Line move toward Minimum by SmallChange, with the same clamping and thumb snapping as
    /// MoveShaftUp. It is internal, so other types in the assembly can scroll the bar.
    /// </summary>
    internal void MoveThumbUp()
    {
      int iThumb = 0;
      int iMinimumValue = CalculateMinimumValue();

      if (Value > iMinimumValue)
      {
        if ((Value - SmallChange) < iMinimumValue)
        {
          Value = iMinimumValue;
        }
        else
        {
          Value = Value - SmallChange;
        }

        if (Value == iMinimumValue)
        {
          iThumb = CalculateMinimumThumbPosition();
        }
        else
        {
          iThumb = CalculateCurrentThumbPosition();
        }

        RecalcLayout(iThumb);
        Invalidate();
        Update();

        OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, Value));
      }
    }

    /// <summary>
    /// Line move toward Maximum - LargeChange + 1 by SmallChange, with the same clamping as
    /// MoveShaftDown.
    /// </summary>
    internal void MoveThumbDown()
    {
      int iThumb = 0;
      int iMaxValue = CalculateMaximumValue();

      if (Value < iMaxValue)
      {
        if ((Value + SmallChange) > iMaxValue)
        {
          Value = iMaxValue;
        }
        else
        {
          Value = Value + SmallChange;
        }

        if (Value == iMaxValue)
        {
          iThumb = CalculateMaximumThumbPosition();
        }
        else
        {
          iThumb = CalculateCurrentThumbPosition();
        }

        RecalcLayout(iThumb);
        Invalidate();
        Update();

        OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, Value));
      }
    }

    /// <summary>
    /// Drags the thumb: the new position is clamped to the travel range. At either end the value
    /// becomes the matching limit; in between, the value comes from the thumb's pixel position.
    /// </summary>
    private void MoveThumb()
    {
      int iNewPosition = CalculateNewPositionFromCursor();
      int iMinPosition = CalculateMinimumThumbPosition();
      int iMaxPosition = CalculateMaximumThumbPosition();

      if (iNewPosition <= iMinPosition)
      {
        iNewPosition = iMinPosition;
        Value = CalculateMinimumValue();
      }
      else if (iNewPosition >= iMaxPosition)
      {
        iNewPosition = iMaxPosition;
        Value = CalculateMaximumValue();
      }
      else
      {
        // The thumb must be moved before CalculateValue, because that method reads the thumb's
        // current position.
        RecalcLayout(iNewPosition);
        Value = CalculateValue();
      }

      // The Value setter has just placed the thumb from the rounded value; this puts it back at
      // the exact cursor-driven pixel, so the thumb follows the mouse smoothly.
      RecalcLayout(iNewPosition);
      Invalidate();
      if (Orientation == Orientation.Vertical)
      {
        Invalidate(new Rectangle(_oLowerShaft.Left, _oLowerShaft.Top,
          _oLowerShaft.Width, _oLowerShaft.Height + _oThumb.Height + _oUpperShaft.Height),
          false);
      }
      else
      {
        Invalidate(new Rectangle(_oLowerShaft.Left, _oLowerShaft.Top,
          _oLowerShaft.Width + _oThumb.Width + _oUpperShaft.Width, _oLowerShaft.Height),
          false);
      }
      Update();

      // Raised on every drag move, even when the value did not change.
      OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, Value));

    }
    #endregion

    #region Overrides ------------------------------------------------------------------------
    /// <summary>
    /// Runs each time a window handle is created; OnInitTheme disposes any earlier theme object
    /// before building a new one for this handle.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
      // turn off the theme
      ThemeSupport.SetWindowTheme(this, null);

      base.OnHandleCreated(e);

      // init the theme
      OnInitTheme();
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);

      // Disabling sets every part to Inactive and enabling sets them back to Normal.
      ButtonState eState = Enabled ? ButtonState.Normal : ButtonState.Inactive;
      _oLowerButton.State = eState;
      _oUpperShaft.State = eState;
      _oThumb.State = eState;
      _oLowerShaft.State = eState;
      _oUpperButton.State = eState;
      // Every part is assumed to exist here, which needs an earlier CalculateLayout.
      Invalidate();
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// The default size is 17 by 200, the shape of a vertical bar, which matches the default
    /// Orientation.
    /// </summary>
    private void InitializeComponent()
    {
      this.Name = "ScrollBar";
      this.Size = new System.Drawing.Size(17, 200);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}

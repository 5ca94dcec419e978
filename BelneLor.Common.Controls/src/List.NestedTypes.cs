/*
 * Nested helpers for the List control: layout strategies, a background progress animation and
 * bit-flag enums. ListLayout answers how items are arranged: whether a header and scroll bars may
 * show, how many items fit per row, and each item's width and height. The report, icon, small-icon
 * and card subclasses override those answers. RecalcContents returns true only when the
 * items-per-row count changed. ProgressIndicator runs ThreadProc on its own thread and draws
 * animated text with trailing dots onto the owner from timer callbacks until Owner becomes null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BelneLor.Common.Printing;
using BelneLor.Common.UI;

namespace BelneLor.Common.Controls
{
	public partial class List : Control, ISupportInitialize, IAvailability, ISupportsThemes
	{
		#region Private Attributes

		/// <summary>
		/// True when any bit of the given mask is set in _state, so a combined mask passes if even
		/// one of its flags is set.
		/// </summary>
		private bool GetState(State state) { return (_state & state) != 0; }

		/// <summary>
		/// FULL_CHECKBOX_CX is the size of the checkbox plus the left and right edge of it.
		/// </summary>
		internal static readonly int FULL_CHECKBOX_CX =
			(SystemInformation.MenuCheckSize.Width) + 2;

		#region Layout Stuff

		/// <summary>
		/// Default layout: one item per row at the full work-area width, with the header and both
		/// scroll bars allowed.
		/// </summary>
		internal class ListLayout
		{
			private List _oList;

			public ListLayout(List list) { _oList = list; }

			public List List
			{
				get { return _oList; }
			}

			public virtual bool CanShowHeader
			{
				get { return true; }
			}

			public virtual bool ShowSubItemsVertically
			{
				get { return false; }
			}

			public virtual bool CanShowVertScrollBar
			{
				get { return true; }
			}

			public virtual bool CanShowHorzScrollBar
			{
				get { return true; }
			}

			public virtual bool CanOnlySelectFirstSubItem
			{
				get { return false; }
			}

			public virtual bool CanOnlyShowFirstSubItem
			{
				get { return false; }
			}

			public virtual int ItemsAcross
			{
				get { return 1; }
			}

			public virtual int GetItemWidth(ListItem item, Rectangle workArea)
			{
				return workArea.Width;
			}

			public virtual int GetItemHeight(ListItem item)
			{
				// A Height of -1 means no explicit height was set, so the item's PreferredHeight
				// is used instead.
				if (item.Height != -1) return item.Height;
				else return item.PreferredHeight;
			}

			public virtual bool RecalcContents()
			{
				return false;
			}
		}

		/// <summary>
		/// Differs from the default layout only in restricting selection to the first sub-item.
		/// </summary>
		internal class ReportLayout : ListLayout
		{
			public ReportLayout(List list) : base(list) { }

			public override bool CanOnlySelectFirstSubItem
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Fixed ICON_CX by ICON_CY cells, with the number of cells per row derived from the
		/// work-area width by CalcItemsAcross.
		/// </summary>
		internal class IconLayout : ReportLayout
		{
			private int _iItemsAcross;

			internal int ICON_CX = 64;
			internal int ICON_CY = 64;

			public IconLayout(List list) : base(list) { _iItemsAcross = 1; }

			public override bool CanShowHeader
			{
				get { return false; }
			}

			public override bool CanShowHorzScrollBar
			{
				get { return false; }
			}

			public override int ItemsAcross
			{
				get { return _iItemsAcross; }
			}

			public override bool CanOnlyShowFirstSubItem
			{
				get { return true; }
			}

			public override int GetItemWidth(ListItem item, Rectangle workArea)
			{
				int cx = ICON_CX;
				// Checkboxes widen every cell, so the per-row count in CalcItemsAcross shrinks
				// when they are shown.
				if (List.ShowCheckBoxes) cx += FULL_CHECKBOX_CX;
				return cx;
			}

			public override int GetItemHeight(ListItem item)
			{
				return ICON_CY;
			}

			public override bool RecalcContents()
			{
				bool result = false;
				if (CalcItemsAcross()) result = true;
				return result;
			}

			protected bool CalcItemsAcross()
			{
				int iOldItemsAcross = _iItemsAcross;
				Rectangle workArea = List.GetWorkArea();
				// The width does not depend on the item, so null is passed. For example, a
				// 300-wide area with 64-wide cells gives 4 across. An area narrower than one cell
				// gives 0, which the next line clamps to 1.
				_iItemsAcross = (workArea.Width / GetItemWidth(null, workArea));
				if (_iItemsAcross < 1) _iItemsAcross = 1;
				// Reports a change only when the count differs, so callers re-lay out only when
				// needed.
				return (iOldItemsAcross != _iItemsAcross);
			}
		}

		/// <summary>
		/// Keeps the icon cell width but uses the list's default row height, and always reports one
		/// item across.
		/// </summary>
		internal class SmallIconLayout : IconLayout
		{
			public SmallIconLayout(List list) : base(list) { }

			public override int GetItemHeight(ListItem item)
			{
				return List.DefaultItemHeight;
			}

			public override bool CanShowVertScrollBar
			{
				get { return false; }
			}

			public override bool CanShowHorzScrollBar
			{
				get { return true; }
			}

			public override int ItemsAcross
			{
				get { return 1; }
			}
		}

		internal class CardLayout : ListLayout
		{
			private int _iItemsAcross;

			/// <summary>
			/// Starting at -1 guarantees that the first RecalcContents reports a change, because
			/// the computed count is always at least 1.
			/// </summary>
			public CardLayout(List list) : base(list) { _iItemsAcross = -1; }

			public override bool CanShowHeader
			{
				get { return false; }
			}

			public override bool ShowSubItemsVertically
			{
				get { return true; }
			}

			public override bool CanOnlySelectFirstSubItem
			{
				get { return false; }
			}

			public override bool CanOnlyShowFirstSubItem
			{
				get { return false; }
			}

			public override bool CanShowHorzScrollBar
			{
				get { return true; }
			}

			public override bool CanShowVertScrollBar
			{
				get { return false; }
			}

			public override int GetItemHeight(ListItem item)
			{
				if (item.Expanded)
				{
					// An expanded card takes one line per column plus one; a collapsed card takes
					// two lines. For example, a 16-high base with 3 columns gives 64 expanded and
					// 32 collapsed.
					return base.GetItemHeight(item) * (List.Columns.Count + 1);
				}
				else return base.GetItemHeight(item) * 2;
			}

			public override int GetItemWidth(ListItem item, Rectangle workArea)
			{
				return List.CardWidth;
			}

			public override int ItemsAcross
			{
				get { return _iItemsAcross; }
			}

			public override bool RecalcContents()
			{
				int iItemsAcross = (List.ClientSize.Width / List.CardWidth);
				// Rounds up so a partly visible card counts. For example, width 500 with card
				// width 200 gives 2 with remainder 100, so 3.
				if (List.ClientSize.Width % List.CardWidth > 0) ++iItemsAcross;
				if (iItemsAcross == 0) iItemsAcross = 1;

				if (iItemsAcross != _iItemsAcross)
				{
					_iItemsAcross = iItemsAcross;
					return true;
				}
				else return false;
			}
		}

		#endregion

		private class ProgressIndicator
		{
			private string _strText;
			private string _strOriginalText;
			private int _iLoop;
			/// <summary>
			/// Volatile so the polling loop in ThreadProc and the timer callback see Owner being
			/// cleared from another thread.
			/// </summary>
			private volatile List _oOwner;
			/// <summary>
			/// Set once a frame has filled the work area, which tells the owner it has to repaint
			/// itself afterwards.
			/// </summary>
			private volatile bool _bOwnerRequiresInvalidate;

			// The variables below all used to cache things a bit.
			private Graphics _oGraphics;
			/// <summary>
			/// Created lazily on the first timer tick that has an owner, and disposed together at
			/// the end of ThreadProc.
			/// </summary>
			private SolidBrush _oBackBrush;
			private SolidBrush _oForeBrush;
			private Color _oBackBrushColor;
			private Color _oForeBrushColor;
			private Rectangle _oRect;
			private Point _oPtText;
			private Font _oFont;

			private System.Threading.Timer _oTimer;

			public ProgressIndicator(List owner, string text)
			{
				_oOwner = owner;
				_strOriginalText = text;
				_strText = null;
				_iLoop = 0;
				_bOwnerRequiresInvalidate = false;

				// Area, colours and font are captured once here, so later changes to the owner are
				// not reflected in the animation.
				_oRect = _oOwner.GetWorkArea();
				_oPtText = Point.Empty;
				_oBackBrushColor = _oOwner.BackColor;
				_oForeBrushColor = ControlPaint.Light(_oOwner.ForeColor);
				_oFont = _oOwner.Font;
			}

			public List Owner
			{
				get { return _oOwner; }
				set { _oOwner = value; }
			}

			public bool OwnerRequiresInvalidate
			{
				get { return _bOwnerRequiresInvalidate; }
			}

			public void ThreadProc()
			{
				// The first tick comes after PROGRESS_DELAY, then one tick every PROGRESS_UPDATE,
				// while this thread polls every 100 ms for Owner to become null.
				_oTimer = new System.Threading.Timer(new TimerCallback(OnTimer), null,
					PROGRESS_DELAY, PROGRESS_UPDATE);

				while (_oOwner != null) Thread.Sleep(100);

				if (_oTimer != null)
				{
					// Wait until any running callback has finished before releasing what it draws with.
					using (ManualResetEvent oTimerDone = new ManualResetEvent(false))
					{
						if (_oTimer.Dispose(oTimerDone)) oTimerDone.WaitOne();
					}
				}

				// Only _oGraphics is tested because both brushes are always created in the same
				// step as it.
				if (_oGraphics != null)
				{
					_oBackBrush.Dispose();
					_oForeBrush.Dispose();
					_oGraphics.Dispose();
				}
			}

			private void OnTimer(object state)
			{
				// _iLoop cycles 1, 2, 3, 0, 1 and so on, and that count of dots is appended to the
				// text.
				if (_iLoop == 3) _iLoop = 0;
				else _iLoop++;

				_strText = _strOriginalText;
				if (_iLoop > 0) _strText += new string('.', _iLoop);

				if (_oGraphics == null)
				{
					// Local copy because Owner can be cleared concurrently; if it is already null,
					// this tick draws nothing.
					List oOwner = _oOwner;
					if (oOwner == null) return;
					_oGraphics = oOwner.CreateGraphics();
					_oBackBrush = new SolidBrush(_oBackBrushColor);
					_oForeBrush = new SolidBrush(_oForeBrushColor);
				}

				// Each cycle restarts at zero dots, so the whole area is cleared first; otherwise
				// the longer dotted text from the previous tick would remain.
				if (_iLoop == 0)
				{
					_bOwnerRequiresInvalidate = true;
					_oGraphics.FillRectangle(_oBackBrush, _oRect);
					if (_oPtText == Point.Empty)
					{
						// Position is measured once using the widest text (three dots), centred
						// horizontally and placed two text heights below the top, so the text does
						// not shift between frames.
						SizeF szNewHeight = _oGraphics.MeasureString(_strOriginalText + new string('.', 3), _oFont);
						Size szF = Size.Ceiling(szNewHeight);
						_oPtText = new Point((_oRect.Width - szF.Width) / 2, szF.Height * 2);
					}
				}

				_oGraphics.DrawString(_strText, _oFont, _oForeBrush, _oPtText);
			}
		}

		/// <summary>
		/// Backed by ulong because ShowContextMenu lies above bit 31.
		/// </summary>
		[Flags]
		private enum StateFlags : ulong
		{
			InsideRecalcLayout					= 0x0000000000000001,
			InsideControlledItemSelect			= 0x0000000000000002,
			FullRowSelect						= 0x0000000000000004,
			HideSelection						= 0x0000000000000008,
			ShowFocus							= 0x0000000000000010,
			ShowCheckBoxes						= 0x0000000000000020,
			InsideSelectionRect					= 0x0000000000000040,
			DeferSelectionRect					= 0x0000000000000080,
			AllowTabNavigation					= 0x0000000000000100,
			AllowEnterNavigation				= 0x0000000000000200,
			AllowAutoSelect						= 0x0000000000000400,
			AllowOwnerDraw						= 0x0000000000000800,
			AllowSort							= 0x0000000000001000,
			HeaderVisible						= 0x0000000000002000,
			GuideVisible						= 0x0000000000004000,
			AllowPaging							= 0x0000000000008000,
			DataSourceChanged					= 0x0000000000010000,
			ControlledFocus						= 0x0000000000020000,
			InitialItemCalled					= 0x0000000000040000,
			Visible								= 0x0000000000080000,
			HorizontalVisible					= 0x0000000000100000,
			VerticalVisible						= 0x0000000000200000,
			PendingRecalcLayoutOnHeaderItemChange= 0x0000000000400000,
			ShowAsTreeView						= 0x0000000000800000,
			FixedDataSourceFirst				= 0x0000000001000000,
			UseCurrencyManager					= 0x0000000002000000,
			DataSourceChanging					= 0x0000000004000000,
			MultiSelectCheckBoxes				= 0x0000000008000000,
			AlwaysShowVertScrollBar				= 0x0000000010000000,
			InsideSort							= 0x0000000020000000,
			ShowTreeLines						= 0x0000000040000000,
			AllowDrag							= 0x0000000080000000,
			ShowContextMenu						= 0x0000000100000000
		}

		[Flags]
		private enum State
		{
			None					= 0x00000000,
			UseImmediateWriteBack	= 0x00000001,
			UseThemes				= 0x00000002,
		}

		#endregion

		#region Public Enums

		[Flags]
		protected enum SelectItemFlags : uint
		{
			None					= 0x0000,
			Toggle					= 0x0001,
			SkipControlModifier		= 0x0002,
			SkipFocus				= 0x0004,
			SkipSelect				= 0x0008,
			EnsureVisible			= 0x0010,
			AlwaysSetFocus			= 0x0020
		}

		[Flags]
		protected enum RecalcLayoutFlags : uint
		{
			Normal					= 0x0000,
			NoGuide					= 0x0001,
			AlwaysRefresh			= 0x0002
		}

		#endregion
	}
}

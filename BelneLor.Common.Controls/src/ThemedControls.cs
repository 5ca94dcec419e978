using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// What a button in a ButtonPanel stands for.
	/// </summary>
	public enum ButtonType
	{
		None,
		OK,
		Cancel,
		Print
	}

	/// <summary>
	/// The end of a ButtonPanel that a button is placed at.
	/// </summary>
	public enum ButtonAlignmentInContainer
	{
		Left,
		Right
	}

	/// <summary>
	/// Whether a ButtonPanel lines its buttons up across or down.
	/// </summary>
	public enum ButtonPanelOrientation
	{
		Horizontal,
		Vertical
	}

	/// <summary>
	/// A form whose controls follow the system visual styles while UseThemes is on.
	/// </summary>
	public class ThemedForm : Form, ISupportsThemes
	{
		private bool _bUseThemes = true;

		[DefaultValue(true)]
		public bool UseThemes
		{
			get { return _bUseThemes; }
			set { _bUseThemes = value; }
		}
	}

	public class Button : System.Windows.Forms.Button
	{
		private ButtonAlignmentInContainer _eAlignment = ButtonAlignmentInContainer.Left;
		private ButtonType _eType = ButtonType.None;
		private ToolTip _oToolTip;
		private string _strToolTipText = string.Empty;

		/// <summary>
		/// The end of its ButtonPanel the button is placed at.
		/// </summary>
		[DefaultValue(ButtonAlignmentInContainer.Left)]
		public ButtonAlignmentInContainer Alignment
		{
			get { return _eAlignment; }
			set
			{
				_eAlignment = value;
				if (Parent != null)
				{
					Parent.PerformLayout();
				}
			}
		}

		[DefaultValue(ButtonType.None)]
		public ButtonType Type
		{
			get { return _eType; }
			set { _eType = value; }
		}

		/// <summary>
		/// Shown when the mouse rests on the button.
		/// </summary>
		[DefaultValue("")]
		public string ToolTipText
		{
			get { return _strToolTipText; }
			set
			{
				_strToolTipText = value ?? string.Empty;
				if (_oToolTip == null)
				{
					_oToolTip = new ToolTip();
				}
				_oToolTip.SetToolTip(this, _strToolTipText);
			}
		}

		/// <summary>
		/// The ampersand in Text marks the button's access key.
		/// </summary>
		[DefaultValue(true)]
		public bool UseHotKey
		{
			get { return UseMnemonic; }
			set { UseMnemonic = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _oToolTip != null)
			{
				_oToolTip.Dispose();
				_oToolTip = null;
			}
			base.Dispose(disposing);
		}
	}

	public class Label : System.Windows.Forms.Label, ISupportsThemes
	{
		private ToolTip _oToolTip;
		private string _strToolTip = string.Empty;
		private bool _bUseThemes = true;

		/// <summary>
		/// Shown when the mouse rests on the label.
		/// </summary>
		[DefaultValue("")]
		public string ToolTip
		{
			get { return _strToolTip; }
			set
			{
				_strToolTip = value ?? string.Empty;
				if (_oToolTip == null)
				{
					_oToolTip = new ToolTip();
				}
				_oToolTip.SetToolTip(this, _strToolTip);
			}
		}

		[DefaultValue(true)]
		public bool UseThemes
		{
			get { return _bUseThemes; }
			set { _bUseThemes = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _oToolTip != null)
			{
				_oToolTip.Dispose();
				_oToolTip = null;
			}
			base.Dispose(disposing);
		}
	}

	public class Panel : System.Windows.Forms.Panel, ISupportsThemes
	{
		private bool _bUseThemes = true;

		[DefaultValue(true)]
		public bool UseThemes
		{
			get { return _bUseThemes; }
			set { _bUseThemes = value; }
		}
	}

	/// <summary>
	/// A panel that lines up its buttons: Left-aligned ones from the start in control order,
	/// Right-aligned ones from the end, each one button-gap apart.
	/// </summary>
	public class ButtonPanel : Panel
	{
		private const int BUTTON_GAP = 5;
		private ButtonPanelOrientation _eOrientation = ButtonPanelOrientation.Horizontal;

		[DefaultValue(ButtonPanelOrientation.Horizontal)]
		public ButtonPanelOrientation Orientation
		{
			get { return _eOrientation; }
			set
			{
				_eOrientation = value;
				PerformLayout();
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			bool horizontal = _eOrientation == ButtonPanelOrientation.Horizontal;
			int start = 0;
			int end = horizontal ? ClientSize.Width : ClientSize.Height;
			Control[] controls = new Control[Controls.Count];
			Controls.CopyTo(controls, 0);
			foreach (Control control in controls)
			{
				if (!control.Visible || (control is Button && ((Button) control).Alignment == ButtonAlignmentInContainer.Right))
				{
					continue;
				}
				control.Location = horizontal ? new Point(start, 0) : new Point(0, start);
				start += (horizontal ? control.Width : control.Height) + BUTTON_GAP;
			}
			for (int i = controls.Length - 1; i >= 0; i--)
			{
				Control control = controls[i];
				if (!control.Visible || !(control is Button && ((Button) control).Alignment == ButtonAlignmentInContainer.Right))
				{
					continue;
				}
				end -= horizontal ? control.Width : control.Height;
				control.Location = horizontal ? new Point(end, 0) : new Point(0, end);
				end -= BUTTON_GAP;
			}
		}
	}

	public class RadioButton : System.Windows.Forms.RadioButton
	{
		private object _oValue;

		/// <summary>
		/// The value the button stands for when it is checked.
		/// </summary>
		[DefaultValue(null)]
		public object Value
		{
			get { return _oValue; }
			set { _oValue = value; }
		}
	}

	public class CheckBox : System.Windows.Forms.CheckBox, ISupportsThemes
	{
		private bool _bUseThemes = true;

		[DefaultValue(true)]
		public bool UseThemes
		{
			get { return _bUseThemes; }
			set { _bUseThemes = value; }
		}
	}

	public class GroupBox : System.Windows.Forms.GroupBox
	{
	}

	/// <summary>
	/// A link label that holds its layout while designer code sets it up (BeginInit to EndInit).
	/// </summary>
	public class LinkLabel : System.Windows.Forms.LinkLabel, ISupportInitialize
	{
		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout();
		}
	}

	public class PictureBox : System.Windows.Forms.PictureBox, ISupportsThemes
	{
		private bool _bUseThemes = true;

		[DefaultValue(true)]
		public bool UseThemes
		{
			get { return _bUseThemes; }
			set { _bUseThemes = value; }
		}
	}

	public class ThemedTextBox : TextBox
	{
	}

	/// <summary>
	/// A text box that takes only what its Format mask allows (for example "99999": up to five
	/// digits).
	/// </summary>
	public class MaskedTextBox : System.Windows.Forms.MaskedTextBox
	{
		[DefaultValue("")]
		public string Format
		{
			get { return Mask; }
			set { Mask = value; }
		}
	}

	public class TabControl : System.Windows.Forms.TabControl
	{
	}

	public class TabPage : System.Windows.Forms.TabPage
	{
	}

	public class ToolBar : ToolStrip
	{
		public ToolBar()
		{
		}

		public ToolBar(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}
	}

	public class ToolBarButton : ToolStripButton
	{
		public ToolBarButton()
		{
		}

		public ToolBarButton(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}
	}
}

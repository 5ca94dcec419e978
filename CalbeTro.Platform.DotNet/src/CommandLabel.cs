/*
 * Label command that keeps its colours as Color values but exposes them as unsigned 32-bit ARGB
 * numbers. It defaults to the system window-text colour on a transparent background, left aligned
 * and not bold.
 */
using System.Drawing;
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for CommandLabel.
	/// </summary>
	public class CommandLabel : Command, ISBDCommandLabel
	{
		private string _strCaption;
		private Color _foreColor;
		private Color _backColor;
		private DALRONOLabelAlignment _eAlignment;
		private bool _bold;

		internal CommandLabel(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, string caption) :
			base(application, name, visible, enabled, hotkey, DALRONOCommandType.COMMAND_TYPE_LABEL)
		{
			_strCaption		=	caption;
			_foreColor		=	Color.FromKnownColor(KnownColor.WindowText);
			_backColor		=	Color.Transparent;
			_eAlignment		=	DALRONOLabelAlignment.LABEL_ALIGNMENT_LEFT;
		}

		#region ISBDCommandLabel Members

		public string Caption
		{
			get
			{
				return _strCaption;
			}
			set
			{
				_strCaption = value;
				OnPropertyChanged("Caption", value);
			}
		}

		public uint ForeColor
		{
			get
			{
				// ToArgb puts alpha in the top byte. For example, the default transparent back
				// colour reads as 0x00FFFFFF, that is 16777215.
				return (uint)_foreColor.ToArgb();
			}
			set
			{
				// The uint is reinterpreted as a signed ARGB value, so 0xFF000000 becomes opaque
				// black. The notification carries the Color, not the number that was set.
				_foreColor = Color.FromArgb((int)value);
				OnPropertyChanged("ForeColor", _foreColor);
			}
		}

		public uint BackColor
		{
			get
			{
				return (uint)_backColor.ToArgb();
			}
			set
			{
				_backColor = Color.FromArgb((int)value);
				OnPropertyChanged("BackColor", _backColor);
			}
		}

		public DALRONOLabelAlignment Alignment
		{
			get
			{
				return _eAlignment;
			}
			set
			{
				_eAlignment = value;
				OnPropertyChanged("Alignment", value);
			}
		}

		public bool Bold
		{
			get
			{
				return _bold;
			}
			set
			{
				_bold = value;
				OnPropertyChanged("Bold", value);
			}
		}

		#endregion
	}
}

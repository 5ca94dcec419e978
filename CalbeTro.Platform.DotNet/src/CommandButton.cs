/*
 * Command with a caption, tool tip and checked state, each setter raising a property-change
 * notification. The first constructor fixes the type to a plain button. The second lets
 * subclasses, such as the web-link commands, supply their own type while reusing caption and tool
 * tip.
 */
using System;
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for CommandButton.
	/// </summary>
	public class CommandButton : Command, ISBDCommandButton
	{
		private string _strCaption;
		private string _strToolTip;
		/// <summary>
		/// Neither constructor sets this, so a button starts unchecked.
		/// </summary>
		private bool _bChecked;

		internal CommandButton(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, string caption, string tooltip) :
			base(application, name, visible, enabled, hotkey, DALRONOCommandType.COMMAND_TYPE_BUTTON)
		{
			_strCaption		=	caption;
			_strToolTip		=	tooltip;
		}

		internal CommandButton(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, string caption, string tooltip, DALRONOCommandType Type) :
			base(application, name, visible, enabled, hotkey, Type)
		{
			_strCaption		=	caption;
			_strToolTip		=	tooltip;
		}

		#region ISBDCommandButton Members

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

		public string ToolTip
		{
			get
			{
				return _strToolTip;
			}
			set
			{
				_strToolTip = value;
				OnPropertyChanged("ToolTip", value);
			}
		}

		public bool Checked
		{
			get
			{
				return _bChecked;
			}
			set
			{
				_bChecked = value;
				OnPropertyChanged("Checked", value);
			}
		}
		#endregion
	}
}

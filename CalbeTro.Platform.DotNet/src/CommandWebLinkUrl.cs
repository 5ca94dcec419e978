/*
 * Button-style command for web-link URLs that adds a target and a window style. The constructor
 * always uses COMMAND_TYPE_WEBLINK_URL, never the extended variant, and the setters raise
 * property-change notifications.
 */
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for CommandWebLinkUrl.
	/// </summary>
	public class CommandWebLinkUrl : CommandButton, ISBDCommandWebLinkUrl
	{
		private string _strTarget;
		/// <summary>
		/// Window type recorded for the link; this class only stores it.
		/// </summary>
		private DALRONOWindowType _eStyle;

		internal CommandWebLinkUrl(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, string caption, string tooltip, string target, DALRONOWindowType style) :
			base(application, name, visible, enabled, hotkey, caption, tooltip, DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL)
		{
			_strTarget		=	target;
			_eStyle			=	style;
		}

		#region ISBDCommandWebLink Members

		public string Target
		{
			get
			{
				return _strTarget;
			}
			set
			{
				_strTarget = value;
				OnPropertyChanged("Target", value);
			}
		}

		#endregion

		#region ISBDCommandWebLinkUrl Members

		public DALRONOWindowType Style
		{
			get
			{
				return _eStyle;
			}
			set
			{
				_eStyle = value;
				OnPropertyChanged("Style", value);
			}
		}

		#endregion
	}
}

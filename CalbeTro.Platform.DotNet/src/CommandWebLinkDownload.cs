/*
 * Button-style command of the web-link download type that adds a target and a destination. Both
 * are set at construction and raise a property-change notification when changed.
 */
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for CommandWebLinkDownload.
	/// </summary>
	public class CommandWebLinkDownload : CommandButton, ISBDCommandWebLinkDownload
	{
		private string _strTarget;
		private string _strDestination;

		/// <summary>
		/// Always constructs with the download type and passes caption and tool tip through
		/// CommandButton.
		/// </summary>
		internal CommandWebLinkDownload(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, string caption, string tooltip, string target, string destination) :
			base(application, name, visible, enabled, hotkey, caption, tooltip, DALRONOCommandType.COMMAND_TYPE_WEBLINK_DOWNLOAD)
		{
			_strTarget		=	target;
			_strDestination	=	destination;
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

		#region ISBDCommandWebLinkDownload Members

		public string Destination
		{
			get
			{
				return _strDestination;
			}
			set
			{
				_strDestination = value;
				OnPropertyChanged("Destination", value);
			}
		}

		#endregion

	}
}

/*
 * Progress-bar command holding a maximum, a current value and a cancel command; each setter stores
 * the value, then reports it by name through the base OnPropertyChanged.
 */
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for CommandProgressBar.
	/// </summary>
	public partial class CommandProgressBar : Command, ISBDCommandProgressBar
	{
		private ISBDCommand _oCancelCommand;
		private int _iMax;
		private int _iCurrent;

		/// <summary>
		/// Max is seeded here without a change notification, and Current starts at zero.
		/// </summary>
		internal CommandProgressBar(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, int max) :
			base(application, name, visible, enabled, hotkey, DALRONOCommandType.COMMAND_TYPE_PROGRESS)
		{
			_iMax = max;
		}

		#region ISBDCommandProgressBar Members

		public ISBDCommand CancelCommand
		{
			get
			{
				return _oCancelCommand;
			}
			set
			{
				_oCancelCommand = value;
				OnPropertyChanged("CancelCommand", value);
			}
		}

		public int Max
		{
			get
			{
				return _iMax;
			}
			set
			{
				_iMax = value;
				OnPropertyChanged("Max", value);
			}
		}

		public int Current
		{
			get
			{
				return _iCurrent;
			}
			set
			{
				// Values outside zero to Max are stored and reported unchanged.
				_iCurrent = value;
				OnPropertyChanged("Current", value);
			}
		}
		#endregion
	}
}

/*
 * Event data for transfer errors: the affected tickets, a numeric error code and a description.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public class SoftwareUpdateTransferErrorEventArgs : System.EventArgs
	{
		# region Private Member Variables

		private List<ISoftwareUpdateTicket> _oList;
		/// <summary>
		/// Stays zero until set, while the defined error codes start at one.
		/// </summary>
		private uint _uiErrorCode;
		/// <summary>
		/// Starts empty, so ErrorDescription returns an empty string, not null, when it was never
		/// set.
		/// </summary>
		private string _strErrorDescription = string.Empty;

		# endregion

		#region Constructors

		public SoftwareUpdateTransferErrorEventArgs()
		{
		}

		#endregion

		# region Public Properties

		public List<ISoftwareUpdateTicket> SoftwareUpdateTickets
		{
			// Never returns null: an unset or null-assigned list is replaced with a new empty
			// list, and later reads share it.
			get 
			{
				//Clumsy to set in COM.
				//So create a default list
				if (_oList == null)
				{
					_oList = new List<ISoftwareUpdateTicket>();
				}

				return _oList;
			}
			set 
			{ 
				_oList = value;
			}
		}

		public uint ErrorCode
		{
			get
			{
				return _uiErrorCode;
			}
			set
			{
				_uiErrorCode = value;
			}

		}

		public string ErrorDescription
		{
			get
			{
				return _strErrorDescription;
			}
			set
			{
				_strErrorDescription = value;
			}
		}

		# endregion

	}
}

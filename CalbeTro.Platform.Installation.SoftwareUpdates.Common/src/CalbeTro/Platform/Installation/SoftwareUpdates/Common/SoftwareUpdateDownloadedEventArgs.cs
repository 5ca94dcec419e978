/*
 * Event data holding the list of downloaded update tickets.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public class SoftwareUpdateDownloadedEventArgs : System.EventArgs
	{
		# region Private Member Variables

		private List<ISoftwareUpdateTicket> _oList;

		# endregion

		#region Constructors

		public SoftwareUpdateDownloadedEventArgs()
		{
		}

		#endregion

		# region Public Properties

		public List<ISoftwareUpdateTicket> SoftwareUpdateTickets
		{
			// Never returns null: an unset or null-assigned list is replaced with a new empty
			// list, and later reads return that same list.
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


		# endregion

	}
}

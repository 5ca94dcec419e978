/*
 * Contract for one update record: a Guid ID, a transfer Guid, identity and version strings, a
 * download URI, a file name and size, a signature with its type, extra attributes, a foreground
 * flag and a ticket state.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public interface ISoftwareUpdateTicket
	{
		#region Properties

		/// <summary>
		/// This is the only property without a setter, so the ID is fixed for the ticket's
		/// lifetime.
		/// </summary>
		System.Guid ID
		{
			get;
		}

		System.Guid TransferID
		{
			get; 
			set;
		}

		string UpdateID
		{
			get;
			set;
		}

		string FriendlyName
		{
			get;
			set;
		}

		string Description
		{
			get;
			set;
		}

		string ProductID
		{
			get;
			set;
		}

		string VersionNumber
		{
			get;
			set;
		}

		string URI
		{
			get;
			set;
		}

		string Filename
		{
			get;
			set;
		}

		long Filesize
		{
			get;
			set;
		}

		string SoftwareUpdateSignature
		{
			get;
			set;
		}

		string SoftwareUpdateSignatureType
		{
			get;
			set;
		}

        List<CalbeTro.Platform.Common.Attribute> Attributes
        {
            get;
            set;
        }

		bool ForegroundDownload
		{
			get;
			set;
		}

		SoftwareUpdateTicketState State
		{
			get;
			set;
		}

		#endregion

		string ToString();
    }
}

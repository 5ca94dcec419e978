using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Email
{
	/// <summary>
	/// Output that goes out as one e-mail: the message whose recipients every part of the group shares.
	/// </summary>
	public class EMailGroup
	{
		public Email EmailMessage { get; set; }

		/// <summary>
		/// True when the given To, CC and BCC lists hold the same addresses as this group's message,
		/// so the output addressed to them belongs to this group.
		/// </summary>
		public bool DoAddressesMatch(IList<string> toAddresses, IList<string> ccAddresses, IList<string> bccAddresses)
		{
			if (toAddresses == null || ccAddresses == null || bccAddresses == null)
			{
				return false;
			}

			return AddressesMatch(EmailMessage.ToAddresses, toAddresses)
				&& AddressesMatch(EmailMessage.CCAddresses, ccAddresses)
				&& AddressesMatch(EmailMessage.BccAddresses, bccAddresses);
		}

		private static bool AddressesMatch(IList<string> groupAddresses, IList<string> addresses)
		{
			if (groupAddresses.Count != addresses.Count)
			{
				return false;
			}

			return addresses.All(address => groupAddresses.Contains(address, StringComparer.OrdinalIgnoreCase))
				&& groupAddresses.All(address => addresses.Contains(address, StringComparer.OrdinalIgnoreCase));
		}
	}
}

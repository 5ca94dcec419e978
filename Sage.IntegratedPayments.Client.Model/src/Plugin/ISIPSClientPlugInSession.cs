/*
 * Session contract returned by a plug-in's Connect: it lists creditors and transactions, accepts
 * sets of each to synchronise, and keeps a last-sync time per data kind plus a linked dataset
 * Guid.
 */
using System;
using System.Collections.Generic;

using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Client.Model.Plugin
{
	public interface ISIPSClientPlugInSession
	{
		DateTime LastCreditorSync { get; set; }
		DateTime LastTransactionSync { get; set; }
		DateTime LastFundingSync { get; set; }

		Guid LinkedDataset { get; set; }

		IEnumerable<ICreditor> GetCreditors();
		IEnumerable<ICreditor> GetCreditors(IEnumerable<Guid> identifiers);
		IEnumerable<ICreditor> GetUpdatedCreditors();
		void SynchroniseCreditors(IEnumerable<ICreditor> creditors);

		IEnumerable<ICreditTransferTransaction> GetTransactions();
		void SynchroniseTransactions(IEnumerable<ICreditTransferTransaction> transactions);
	}
}

/*
 * Abstract base for a plug-in session that reads and synchronises creditors and credit transfer
 * transactions. Each public method only forwards to a matching protected abstract hook, so
 * subclasses decide where data comes from and where synchronised sets go, and nothing is cached or
 * validated here. The sync timestamps and linked dataset are abstract too, so their storage
 * belongs entirely to the subclass.
 */
using System;
using System.Collections.Generic;

using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Client.Model.Plugin
{
	public abstract class CreditTransferManager : ISIPSClientPlugInSession
	{
		public abstract DateTime LastCreditorSync { get; set; }
		public abstract DateTime LastTransactionSync { get; set; }
		public abstract DateTime LastFundingSync { get; set; }

		public abstract Guid LinkedDataset { get; set; }

		protected CreditTransferManager()
		{
		}

		protected abstract IEnumerable<ICreditor> OnGetCreditors();
		/// <summary>
		/// Overload limited to the given identifiers; what happens on an empty or unknown Guid is
		/// left to the implementation.
		/// </summary>
		protected abstract IEnumerable<ICreditor> OnGetCreditors(IEnumerable<Guid> identifiers);
		protected abstract IEnumerable<ICreditor> OnGetUpdatedCreditors();
		protected abstract void OnSynchroniseCreditors(IEnumerable<ICreditor> creditors);

		public IEnumerable<ICreditor> GetCreditors()
		{
			return OnGetCreditors();
		}

		public void SynchroniseCreditors(IEnumerable<ICreditor> creditors)
		{
			OnSynchroniseCreditors(creditors);
		}

		public IEnumerable<ICreditor> GetCreditors(IEnumerable<Guid> identifiers)
		{
			return OnGetCreditors(identifiers);
		}

		public IEnumerable<ICreditor> GetUpdatedCreditors()
		{
			return OnGetUpdatedCreditors();
		}

		protected abstract IEnumerable<ICreditTransferTransaction> OnGetTransactions();
		protected abstract void OnSynchroniseTransactions(IEnumerable<ICreditTransferTransaction> transactions);

		public IEnumerable<ICreditTransferTransaction> GetTransactions()
		{
			return OnGetTransactions();
		}

		public void SynchroniseTransactions(IEnumerable<ICreditTransferTransaction> transactions)
		{
			OnSynchroniseTransactions(transactions);
		}

		#region IDispose

		/// <summary>
		/// Passes true to Dispose(bool), an empty hook that subclasses override to release
		/// resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion
	}
}

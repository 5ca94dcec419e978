/*
 * Event data for TransferProgress, raised on each job modification with a fresh statistics
 * snapshot; the parameterless constructor substitutes an empty default snapshot.
 */
using System;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class TransferProgressEventArgs : EventArgs
	{
		private ITransferStatistics _oTransferStatistics;

		public TransferProgressEventArgs()
		{
			_oTransferStatistics = new TransferStatistics();
		}

		public TransferProgressEventArgs(ITransferStatistics oTransferStatistics)
		{
			_oTransferStatistics = oTransferStatistics;
		}

		public ITransferStatistics TransferStatistics
		{
			get { return _oTransferStatistics; }
			set { _oTransferStatistics = value; }
		}
	}
}

/*
 * Event data for TransferCompleted, wrapping the statistics taken when the job reported it had
 * transferred; the parameterless constructor supplies an empty default snapshot instead of null.
 */
using System;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class TransferCompletedEventArgs : EventArgs
	{
		private ITransferStatistics _oTransferStatistics;

		public TransferCompletedEventArgs()
		{
			_oTransferStatistics = new TransferStatistics();
		}

		public TransferCompletedEventArgs(ITransferStatistics oTransferStatistics)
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

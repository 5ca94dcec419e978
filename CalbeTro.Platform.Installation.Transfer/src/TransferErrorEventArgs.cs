/*
 * Event data for TransferError, carrying the snapshot whose ErrorCode and ErrorDescription
 * describe the failure; with no argument it holds an empty default snapshot.
 */
using System;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class TransferErrorEventArgs : EventArgs
	{
		private ITransferStatistics _oTransferStatistics;

		public TransferErrorEventArgs()
		{
			_oTransferStatistics = new TransferStatistics();
		}

		public TransferErrorEventArgs(ITransferStatistics oTransferStatistics)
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

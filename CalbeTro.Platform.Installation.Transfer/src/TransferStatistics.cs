/*
 * Holds one transfer's snapshot, filled by TransferStatisticsCalculator and carried by the
 * progress, completed and error event args. Every field is a settable property with no validation
 * or derived logic, so values stay exactly as assigned. When the calculator produces them, times
 * are in seconds and the rate is in bytes per second.
 */
using System;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class TransferStatistics : ITransferStatistics
	{
		private Guid _oTransferID;
		private string _strFriendlyName;
		private string _strDescription;
		private TransferState _eTransferState;
		private DateTime _dtStartTime;
		private DateTime _dtNow;
		private double _dfTimeElapsed;
		private double _dfTimeTotal;
		private double _dfTimeRemaining;
		private decimal _dBytesTransferred;
		private decimal _dBytesTotal;
		private decimal _dBytesRemaining;
		private double _dfDownloadRate;
		private uint _uiErrorCode;
		private string _strErrorDescription;

		/// <summary>
		/// The default snapshot has an empty ID and strings, Queued state, DateTime.MinValue times
		/// and zeros; the event args' parameterless constructors use it.
		/// </summary>
		public TransferStatistics()
		{
			_oTransferID = Guid.Empty;
			_strFriendlyName = string.Empty;
			_strDescription = string.Empty;
			_uiErrorCode = 0;
			_eTransferState = TransferState.Queued;
			_dtStartTime = DateTime.MinValue;
			_dtNow = DateTime.MinValue;
			_dfTimeElapsed = 0.0;
			_dfTimeRemaining = 0.0;
			_dfTimeTotal = 0.0;
			_dBytesTransferred = 0.0M;
			_dBytesTotal = 0.0M;
			_dBytesRemaining = 0.0M;
			_dfDownloadRate = 0.0;
			_uiErrorCode = 0;
			_strErrorDescription = string.Empty;
		}

		/// <summary>
		/// Takes every measurement except the error fields, which are reset to 0 and empty and must
		/// be set afterwards through ErrorCode and ErrorDescription. In the argument order,
		/// TimeTotal comes last, after DownloadRate, not beside the other times.
		/// </summary>
		public TransferStatistics(Guid oTransferID, string strFriendlyName, string strDescription, TransferState eTransferState,
			DateTime dtStartTime, DateTime dtNow, double dfTimeElapsed, double dfTimeRemaining,
			decimal dBytesTransferred, decimal dBytesTotal, decimal dBytesRemaining, double dfDownloadRate, double dfTimeTotal)
		{
			_oTransferID = oTransferID;
			_strFriendlyName = strFriendlyName;
			_strDescription = strDescription;
			_eTransferState = eTransferState;
			_dtStartTime = dtStartTime;
			_dtNow = dtNow;
			_dfTimeElapsed = dfTimeElapsed;
			_dfTimeRemaining = dfTimeRemaining;
			_dfTimeTotal = dfTimeTotal;
			_dBytesTransferred = dBytesTransferred;
			_dBytesTotal = dBytesTotal;
			_dBytesRemaining = dBytesRemaining;
			_dfDownloadRate = dfDownloadRate;
			_uiErrorCode = 0;
			_strErrorDescription = string.Empty;
		}

		public Guid TransferID
		{
			get { return _oTransferID; }
			set { _oTransferID = value; }
		}
		public string FriendlyName
		{
			get { return _strFriendlyName; }
			set { _strFriendlyName = value; }
		}
		public string Description
		{
			get { return _strDescription; }
			set { _strDescription = value; }
		}
		public TransferState TransferState
		{
			get { return _eTransferState; }
			set { _eTransferState = value; }
		}
		public DateTime StartTime
		{
			get { return _dtStartTime; }
			set { _dtStartTime = value; }
		}
		public DateTime Now
		{
			get { return _dtNow; }
			set { _dtNow = value; }
		}
		public double TimeElapsed
		{
			get { return _dfTimeElapsed; }
			set { _dfTimeElapsed = value; }
		}
		public double TimeRemaining
		{
			get { return _dfTimeRemaining; }
			set { _dfTimeRemaining = value; }
		}
		public double TimeTotal
		{
			get { return _dfTimeTotal; }
			set { _dfTimeTotal = value; }
		}
		public decimal BytesTransferred
		{
			get { return _dBytesTransferred; }
			set { _dBytesTransferred = value; }
		}
		public decimal BytesTotal
		{
			get { return _dBytesTotal; }
			set { _dBytesTotal = value; }
		}
		public decimal BytesRemaining
		{
			get { return _dBytesRemaining; }
			set { _dBytesRemaining = value; }
		}
		public double DownloadRate
		{
			get { return _dfDownloadRate; }
			set { _dfDownloadRate = value; }
		}

		/// <summary>
		/// Holds an HRESULT read as uint, so it compares directly with constants such as
		/// BG_E_INSUFFICIENT_RANGE_SUPPORT; 0 means no error.
		/// </summary>
		public uint ErrorCode
		{
			get { return _uiErrorCode; }
			set { _uiErrorCode = value; }
		}

		public string ErrorDescription
		{
			get { return _strErrorDescription; }
			set { _strErrorDescription = value; }
		}


	}
}

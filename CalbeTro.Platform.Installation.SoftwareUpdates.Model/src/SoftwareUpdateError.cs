namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// An error to show on the service error page: a SoftwareUpdateErrorCodes code and its text.
    /// </summary>
    public class SoftwareUpdateError
    {
        private uint _uiErrorCode;
        private string _strErrorDescription = string.Empty;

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

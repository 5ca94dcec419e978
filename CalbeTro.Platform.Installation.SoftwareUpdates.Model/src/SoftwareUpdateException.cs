/*
 * Carries a SoftwareUpdateErrorCodes code and a description for a failure of the update service,
 * with the description set as the base Exception message and kept in its own field.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// A failure of the update service, with a SoftwareUpdateErrorCodes code.
    /// </summary>
    [Serializable]
    public class SoftwareUpdateException : Exception
    {
        private uint _uiErrorCode;
        private string _strErrorDescription = string.Empty;

        public SoftwareUpdateException()
        {
        }

        /// <summary>
        /// The description goes both to the base constructor and to the field, so Message and
        /// ErrorDescription agree until ErrorDescription is set again.
        /// </summary>
        public SoftwareUpdateException(uint uiErrorCode, string strErrorDescription, Exception oInnerException)
            : base(strErrorDescription, oInnerException)
        {
            _uiErrorCode = uiErrorCode;
            _strErrorDescription = strErrorDescription;
        }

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

        public override string Message
        {
            // When ErrorDescription is null or empty, for example after the parameterless
            // constructor, Message falls back to the base Exception's default text.
            get { return string.IsNullOrEmpty(_strErrorDescription) ? base.Message : _strErrorDescription; }
        }
    }
}

using System;

namespace CalbeTro.Platform.Support.Model.Exceptions
{
    /// <summary>
    /// A failure while building or acting on the support page.
    /// </summary>
    [Serializable]
    public class SupportException : Exception
    {
        public SupportException(Exception innerException)
            : base(innerException == null ? "Support failed." : innerException.Message, innerException)
        {
        }
    }
}

/*
 * Exception that carries a message together with the exception that caused it.
 */
using System;

namespace SDK.DataProvision.Interfaces
{
    public class FileReadException : Exception
    {
        public FileReadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

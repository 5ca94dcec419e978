/*
 * Exception type for invalid attempts to access a Context; the parameterless constructor supplies
 * a fixed default message, and the others pass message and inner exception through.
 */
using System;

namespace BelneLor.Common.Contexts
{
    public class ContextAccessException : System.ApplicationException
    {

        private const string _strMessage = "An attempt to access a Context has been made that is not valid";

        public ContextAccessException() : base(_strMessage) {}
        public ContextAccessException(string message) : base(message) {}
        public ContextAccessException(string message, System.Exception innerException) : base(message, innerException) {}
    }
}

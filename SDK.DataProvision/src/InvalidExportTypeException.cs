/*
 * Exception that carries only a message and adds nothing to Exception.
 */
using System;

namespace SDK.DataProvision
{
    public class InvalidExportTypeException : Exception
    {
        public InvalidExportTypeException(string message)
            :
            base(message)
        {
        }
    }
}

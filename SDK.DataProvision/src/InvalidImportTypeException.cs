/*
 * Exception that carries only a message and adds nothing to Exception.
 */
using System;

namespace SDK.DataProvision
{
    public class InvalidImportTypeException : Exception
    {
        public InvalidImportTypeException(string message)
            :
            base(message)
        {
        }
    }
}

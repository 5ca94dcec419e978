/*
 * Exception that carries only a message and adds nothing to Exception.
 */
using System;

namespace SDK.DataProvision
{
    public class InvalidExportDataTypeException : Exception
    {
        public InvalidExportDataTypeException(string message)
            :
            base(message)
        {
        }
    }
}

/*
 * Message-only exception; handlers that catch NotSupportedException also catch it.
 */
using System;

namespace SDK.DataProvision
{
    public class UnsupportedExportTypeException : NotSupportedException
    {
        public UnsupportedExportTypeException(string message)
            :
            base(message)
        {
        }
    }
}

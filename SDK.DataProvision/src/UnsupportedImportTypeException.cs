/*
 * Message-only exception; handlers that catch NotSupportedException also catch it.
 */
using System;

namespace SDK.DataProvision
{
    public class UnsupportedImportTypeException : NotSupportedException
    {
        public UnsupportedImportTypeException(string message)
            :
            base(message)
        {
        }
    }
}

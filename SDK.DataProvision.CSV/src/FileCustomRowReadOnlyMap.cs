/*
 * A header or footer map that only reads: asking it to write throws NotSupportedException, so
 * subclasses implement DoRead alone.
 */
using System;
using System.Collections.Generic;

namespace SDK.DataProvision.CSV
{
    public abstract class FileCustomRowReadOnlyMap<T> : FileCustomRowMap<T> where T : new()
    {
        protected sealed override IList<string> DoWrite(T data)
        {
            throw new NotSupportedException("Did you intend to use a FileCustomRowWriteOnlyMap?");
        }
    }
}

/*
 * A header or footer map that only writes: reading through it throws NotSupportedException, so
 * subclasses implement DoWrite alone.
 */
using System;
using System.Collections.Generic;

namespace SDK.DataProvision.CSV
{
    public abstract class FileCustomRowWriteOnlyMap<T> : FileCustomRowMap<T> where T : new()
    {
        protected sealed override void DoRead(IList<string> rawData, T data)
        {
            throw new NotSupportedException("Did you intend to use a FileCustomRowReadOnlyMap?");
        }
    }
}

/*
 * Base for maps that turn one custom header or footer line into fields of a T object and back.
 * Subclasses supply DoRead and DoWrite.
 */
using System;
using System.Collections.Generic;

namespace SDK.DataProvision.CSV
{
    public abstract class FileCustomRowMap<T> where T : new()
    {
        protected abstract void DoRead(IList<string> rawData, T data);
        protected abstract IList<string> DoWrite(T data);

        public void Read(IList<string> rawData, T data)
        {
            // A null line or a null target object makes Read do nothing.
            if (rawData != null && data != null)
            {
                DoRead(rawData, data);
            }
        }

        public IList<string> Write(T data)
        {
            return DoWrite(data);
        }

        protected string GetDateValue(DateTime? date, string formatString)
        {
            if (!date.HasValue)
            {
                return string.Empty;
            }

            // Formatted with the current culture; a missing date gives an empty field.
            return date.Value.ToString(formatString);
        }

        protected string GetDateValue(DateTime date, string formatString)
        {
            return date.ToString(formatString);
        }
    }
}

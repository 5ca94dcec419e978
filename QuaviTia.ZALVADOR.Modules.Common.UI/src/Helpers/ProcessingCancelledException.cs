/*
 * An exception type that marks processing as cancelled rather than failed, carrying only a
 * message.
 */
using System;

namespace Common.UI.Helpers
{
    public class ProcessingCancelledException : Exception
    {
        public ProcessingCancelledException(string msg)
            : base(msg)
        {
        }
    }
}

/*
 * COM-visible interface exposing a settable string key and value pair under a fixed GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    [Guid("75B57B57-8E38-4B1C-B87F-0E7F34EDCE98")]
    [ComVisible(true)]
    public interface IProductFeedPair
    {
        string Key { get;set; }
        string Value { get; set; }

    }
}

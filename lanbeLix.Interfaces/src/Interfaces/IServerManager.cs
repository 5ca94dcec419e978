/*
 * Is configured through Initialise. Afterwards it reports connection and host availability, and a
 * page's URI, version and settings by page ID.
 */
using System;

namespace lanbeLix.Interfaces
{
    public interface IServerManager
    {
        void Initialise(ILaunchpadConfig config);
        bool IsConnectionAvailable();
        bool IsHostAvailable();
        bool IsHostAvailable(string host);
        Uri GetUri(int pageId);
        int GetPageVersion(int pageId);
        string GetSetting(int pageId, string name);
    }
}

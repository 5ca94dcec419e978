/*
 * Saves and loads settings, and reads per-page settings, page names and versions by page ID. The
 * TryGet methods return false when there is no value to give.
 */
namespace lanbeLix.Interfaces
{
    public interface ILaunchpadSettings
    {
        bool Save();
        void Load();
        string GetSetting(int pageId, string name);
        void SetSetting(int pageId, string name, string value);
        bool TryGetPageName(int pageId, out string page);
        bool TryGetPageVersion(int pageId, out int version);
        void SetPageVersion(int pageId, int version);
    }
}

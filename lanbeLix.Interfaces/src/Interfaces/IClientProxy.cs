/*
 * Registers client handlers, one at a time or from assemblies, and answers or handles items by
 * name. Also stores and reads per-page versions, snooze dates and settings, keyed by page ID.
 */
namespace lanbeLix.Interfaces
{
    public interface IClientProxy
    {
        void RegisterHandler(IClientHandler handler);
        void RegisterHandlersFromAssemblies();
        bool Handles(string item);
        object Handle(string item, string args);
        string GetValue(string item);
        int GetPageVersion(int pageID);
        void SetPageVersion(int pageID, int version);
        /// <summary>
        /// The snooze date is set as separate day, month and year integers, but GetSnoozeDate
        /// returns it as a string.
        /// </summary>
        void SetSnoozeDate(int pageId, int day, int month, int year);
        string GetSnoozeDate(int pageId);
        string GetSetting(int pageID, string name);
        void SetSetting(int pageID, string name, string value);
    }
}

/*
 * Reads and writes string settings by name, and Get takes an optional default.
 */
namespace Common.UI.Interfaces
{
    public interface ISettingsService
    {
        string Set(string name, string value);
        string Get(string name, string @default = "");
    }
}

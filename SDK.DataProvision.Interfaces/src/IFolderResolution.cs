/*
 * Supplies a folder path through a single parameterless call.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IFolderResolution
    {
        string GetFolderPath();
    }
}

/*
 * Names the two formats, JSON and XML, in which logs can be requested.
 */
namespace PensionProviders.LogService
{
    public enum FileType
    {
        Json,
        Xml
    }
}

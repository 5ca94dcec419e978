/*
 * Distinguishes whether a request operation is an import or an export.
 */
namespace PensionProviders.AppServices
{
    internal enum RequestOperation
    {
        Import,
        Export
    }
}

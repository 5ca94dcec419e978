/*
 * Declares how a URL and a client proxy are turned into parameter text.
 */
using lanbeLix.Interfaces;

namespace LanbeLix.Browser.Interfaces
{
    public interface IParameterBuilder
    {
        string BuildParametersForURL(string url, IClientProxy proxy);
    }
}

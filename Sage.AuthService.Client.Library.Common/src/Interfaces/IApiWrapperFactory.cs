/*
 * Creates IApiWrapper instances through a single method that takes no parameters.
 */
namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IApiWrapperFactory
    {
        IApiWrapper CreateApiWrapper();
    }
}

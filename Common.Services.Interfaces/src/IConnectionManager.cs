/*
 * Checks internet connectivity, either as a void check or as a boolean query.
 */
namespace Common.Services.Interfaces
{
    public interface IConnectionManager
    {
        void CheckInternetConnection();
        bool HasInternetConnection();
    }
}

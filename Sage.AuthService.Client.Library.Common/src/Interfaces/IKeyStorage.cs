/*
 * Stores a single key string and returns it; each write replaces the previous key.
 */
namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IKeyStorage
    {
        void WriteKey(string key);
        string ReadKey();
    }
}

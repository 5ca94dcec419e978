/*
 * Wraps a caller-supplied key store in a KeyStoreWithoutContext and returns it as an IKeyStorage.
 */
using Sage.AuthService.Client.Library.Common.Defaults;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common
{
    public class KeyStoreContainer
    {
        public static IKeyStorage KeyStorage(IKeyStorage store)
        {
            return new KeyStoreWithoutContext(store);
        }
    }
}

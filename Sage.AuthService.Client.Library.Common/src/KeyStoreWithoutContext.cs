/*
 * Passes each WriteKey and ReadKey call unchanged to a wrapped IKeyStorage.
 */
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common
{
    class KeyStoreWithoutContext : IKeyStorage
    {
        private readonly IKeyStorage _store;

        /// <summary>
        /// A null store is accepted here, and the first read or write then throws.
        /// </summary>
        public KeyStoreWithoutContext(IKeyStorage store)
        {
            _store = store;
        }

        public void WriteKey(string key)
        {
            _store.WriteKey(key);
        }

        public string ReadKey()
        {
            return _store.ReadKey();
        }
        
    }
}

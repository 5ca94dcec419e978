using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common
{
    /// <summary>
    /// This internal class relieves the developer of the responsibility to pass the application context in order to save the key in the encryption context
    /// </summary>
    internal class KeyStoreWithContext : IKeyStorage
    {
        /// <summary>
        /// The wrapped store and context are fixed at construction, so every read and write goes
        /// through the same pair.
        /// </summary>
        private IKeyStorageWithContext _store;
        private object _context;

        public KeyStoreWithContext(IKeyStorageWithContext store, object context)
        {
            _store = store;
            _context = context;
        }

        public void WriteKey(string key)
        {
            // The same context object is passed on each call, letting the store pair a write with
            // later reads.
            _store.WriteKey(_context, key);
        }

        public string ReadKey()
        {
            return _store.ReadKey(_context);
        }
    }
}

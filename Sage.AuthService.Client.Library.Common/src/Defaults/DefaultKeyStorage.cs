/*
 * Keeps the key in one in-memory field: ReadKey returns whatever WriteKey last stored, or null
 * before any write.
 */
using System;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common.Defaults
{
    [Serializable]
    public class DefaultKeyStorage : IKeyStorage
    {
        private string _key;

        public string ReadKey()
        {
            return _key;
        }

        public void WriteKey(string key)
        {
            _key = key;
        }
    }
}

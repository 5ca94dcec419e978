// Stand-in for the Cloud ID OAuth client library's token storage (see OAuth.cs). Tokens are kept
// per client, scope, audience and partition (user). The refresh tokens of the sign-in stand-in are
// only valid in this process, so the "persistent" storage keeps them in memory as well.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.CloudID.OAuthClient.Storage
{
    internal class StoredAccessToken
    {
        public string ClientId;
        public string Scope;
        public string Audience;
        public string Partition;
        public string Token;
        public string Email;
    }

    public class InMemoryOAuthAccessTokenStorage
    {
        private readonly object _lock = new object();
        private readonly List<StoredAccessToken> _tokens = new List<StoredAccessToken>();

        internal StoredAccessToken Get(string clientId, string scope, string audience, string partition)
        {
            lock (_lock)
            {
                return _tokens.FirstOrDefault(t => Matches(t, clientId, scope, audience, partition));
            }
        }

        internal StoredAccessToken Find(string token)
        {
            lock (_lock)
            {
                return token == null ? null : _tokens.FirstOrDefault(t => t.Token == token);
            }
        }

        internal List<StoredAccessToken> ForClient(string clientId, string scope)
        {
            lock (_lock)
            {
                return _tokens.Where(t => t.ClientId == clientId && t.Scope == scope).ToList();
            }
        }

        internal StoredAccessToken Set(string clientId, string scope, string audience, string partition, string token, string email)
        {
            var stored = new StoredAccessToken
            {
                ClientId = clientId, Scope = scope, Audience = audience, Partition = partition, Token = token, Email = email
            };
            lock (_lock)
            {
                _tokens.RemoveAll(t => Matches(t, clientId, scope, audience, partition));
                _tokens.Add(stored);
            }
            return stored;
        }

        public void Clear(string clientId, string scope, string audience, string partition)
        {
            lock (_lock)
            {
                _tokens.RemoveAll(t => Matches(t, clientId, scope, audience, partition));
            }
        }

        internal static bool Matches(StoredAccessToken token, string clientId, string scope, string audience, string partition)
        {
            return token.ClientId == clientId && token.Scope == scope && token.Audience == audience && token.Partition == partition;
        }
    }

    public class PersistentOAuthRefreshTokenStorage
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Tuple<string, string, string, string>, string> _tokens = new Dictionary<Tuple<string, string, string, string>, string>();

        internal string Get(string clientId, string scope, string audience, string partition)
        {
            lock (_lock)
            {
                string token;
                return _tokens.TryGetValue(Tuple.Create(clientId, scope, audience, partition), out token) ? token : null;
            }
        }

        internal void Set(string clientId, string scope, string audience, string partition, string token)
        {
            lock (_lock)
            {
                _tokens[Tuple.Create(clientId, scope, audience, partition)] = token;
            }
        }

        public void Clear(string clientId, string scope, string audience, string partition)
        {
            lock (_lock)
            {
                _tokens.Remove(Tuple.Create(clientId, scope, audience, partition));
            }
        }
    }
}

/*
 * Base class for the exported handlers. Each subclass supplies its key through GetName and may
 * override GetValue, which returns empty by default, and Handle, which returns true by default.
 * Only an explicit Dispose call runs the Sentry proxy's client cleanup, since no finalizer is
 * declared.
 */
using CalbeTro.SentryException;
using System;

namespace lanbeLix
{
    public abstract class ClientHandler : lanbeLix.Interfaces.IClientHandler, IDisposable
    {

        #region IClientHandler Members

        public abstract string GetName();

        public virtual string GetValue()
        {
            return string.Empty;
        }

        public virtual object Handle(string args)
        {
            return true;
        }
        #endregion

        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                doPreDispose();
            }

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        private void doPreDispose()
        {
            SentryProxy.Instance.CleanUpClient();
        }
        #endregion
    }
}

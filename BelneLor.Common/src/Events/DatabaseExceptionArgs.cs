using System;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Events {
    /// <summary>
    /// Event data for a database error raised while loading data.
    /// </summary>
    public class DatabaseExceptionArgs : EventArgs {
        private DatabaseException _oException;

        public DatabaseExceptionArgs(DatabaseException exception) {
            _oException = exception;
        }

        public DatabaseException Exception {
            get { return _oException; }
        }
    }
}

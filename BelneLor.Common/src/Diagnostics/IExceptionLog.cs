/*
 * Declares operations to record, write or throw an exception.
 */
using System;

namespace BelneLor.Common.Diagnostics {
    public interface IExceptionLog {
        void Push(Exception e);
        void Write(Exception e);
        void Throw(Exception e);
    }
}

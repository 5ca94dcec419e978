/*
 * Holds a cleanup registry and the exceptions raised when a C++ module fails to load.
 * ModuleUninitializer keeps one instance that collects EventHandler callbacks under one lock and
 * runs them when the application domain unloads or the process exits.
 * ModuleLoadExceptionHandlerException carries a nested exception beside the primary one, formats
 * both, and keeps the nested one across serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;

namespace vc.cppcli.modopts
{
    class ThisPointer
    {
        public ThisPointer()
        {


        }
    }
}

namespace CrtImplementationDetails
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Security;
    using System.Runtime.Serialization;

    /// <summary>
    /// Stores handlers on a Stack, so enumeration at unload runs them last-added first.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        static object _lock = new object();
        /// <summary>
        /// The constructor is private and hooks the unload events, so handlers added here are the
        /// ones that run.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool restoreRequired = false;

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // The ref flag becomes true only once the lock is held, so the finally block
                // releases only a lock that was actually taken.
                Monitor.Enter(_lock, ref restoreRequired);
                // Prepares the handler for a constrained execution region before it is stored.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (restoreRequired) Monitor.Exit(_lock);
            }
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            // Each raise of either event runs every stored handler, since enumeration never pops
            // them.
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }


        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool restoreRequired = false;

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(_lock, ref restoreRequired);

                // Enumerates under the same lock AddHandler takes; an exception from one handler
                // leaves the loop and skips the remaining handlers.
                foreach (EventHandler action in this)
                {
                    action(source, arguments);
                }
            }
            finally
            {
                if (restoreRequired) Monitor.Exit(_lock);
            }
        }

    }

    [Serializable]
    class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the " +
            "primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders 0 to 3 receive the type, message, primary (inner) exception and nested
        /// exception, in the order ToString passes them.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n" +
            "--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n" +
            "--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the key GetObjectData writes, so both must use the same name.
            this.NestedException = (Exception)info.GetValue("NestedException",
                typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException,
            Exception nestedException)
            : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        public Exception NestedException
        {
            get;
            set;
        }

        public override string ToString()
        {

            // A missing inner or nested exception leaves an empty section between its start and
            // end markers.
            string innerExceptionString = InnerException == null ? String.Empty :
                InnerException.ToString();

            string nestedExceptionString = NestedException == null ? String.Empty :
                NestedException.ToString();

            return String.Format(formatString, GetType(),
             Message == null ? String.Empty : Message,
             innerExceptionString == null ? String.Empty : innerExceptionString,
             nestedExceptionString == null ? String.Empty : nestedExceptionString);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Adds the nested exception after the base fields are written.
            info.AddValue("NestedException", this.NestedException,
                typeof(Exception));
        }

    }

}

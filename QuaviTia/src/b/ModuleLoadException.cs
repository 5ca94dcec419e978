/*
 * Defines two serialisable exceptions for failures while a C++ module loads. The second keeps,
 * next to the primary inner exception, a nested exception raised while handling that failure,
 * writes it into serialisation data under the NestedException key, reads it back in its
 * serialisation constructor, and prints both in labelled blocks from ToString.
 */
using System;
using System.Runtime.Serialization;

namespace b
{
    [Serializable]
    class ModuleLoadException : Exception
    {
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }

        public ModuleLoadException(string message) : base(message) { }
    }

    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key must match the one GetObjectData writes, or GetValue throws when the saved
            // data lacks it.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; set; }

        public override string ToString()
        {
            // A missing inner or nested exception prints as an empty string, so the start and end
            // markers still appear; for example, with no nested exception the nested section holds
            // only an empty line.
            var strInner = (this.InnerException == null) ? string.Empty : this.InnerException.ToString();
            var strNested = (this.NestedException == null) ? string.Empty : this.NestedException.ToString();
            return String.Format(formatString,
                GetType(),
                (Message ?? string.Empty),
                (strInner ?? string.Empty),
                (strNested ?? string.Empty));
        }

        [System.Security.SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }
}

/*
 * Abstract base for ProgID resolution failures. It keeps the ProgID and whatever type was
 * resolved, and each subclass builds its own Message from them.
 */
using System;

namespace CalbeTro.Platform.DotNet.COM
{
    public abstract class ResolutionException : System.Exception
    {
        private readonly string _progid;
        private readonly Type _type;

        public abstract override string Message { get; }

        public ResolutionException(string progid, Type type)
            : base()
        {
            _progid = progid;
            _type = type;
        }

        public string ProgID
        {
            get
            {
                return _progid;
            }
        }

        public Type ResolvedType
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// False when resolution stopped before any type was found; TypeLookupException passes null
        /// for the type.
        /// </summary>
        public bool HasResolvedType
        {
            get
            {
                return this.ResolvedType != null;
            }
        }
    }
}

using System;

namespace CalbeTro.Platform.DotNet.COM
{
    /// <remarks>
    /// Indicates that activation of the .NET type was unsuccessful (returned null).
    /// </remarks>
    public sealed class CreationException : ResolutionException
    {
        public CreationException(string progid, Type type)
            : base(progid, type)
        {
        }

        public override string Message
        {
            get
            {
                // Always has a resolved type, because it is only thrown after a type was found.
                return string.Format("Could not create object of type {0} resolved from progid {1}", this.ResolvedType.FullName, this.ProgID);
            }
        }
    }
}

namespace CalbeTro.Platform.DotNet.COM
{
    /// <remarks>
    /// Indicates that lookup for the .NET type was unsuccessful (returned null).
    /// </remarks>
    public sealed class TypeLookupException : ResolutionException
    {
        public TypeLookupException(string progid)
            : base(progid, null)
        {
        }

        public override string Message
        {
            get
            {
                // Only the ProgID is known at this point.
                return string.Format("Could not resolve type for progid: {0}", this.ProgID);
            }
        }
    }
}

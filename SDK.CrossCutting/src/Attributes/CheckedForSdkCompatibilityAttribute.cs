namespace SDK.CrossCutting.Attributes
{
    /// <summary>
    /// The SDK versions a projection, mapping or member has been checked against.
    /// </summary>
    public enum SdkCompatibility
    {
        V1 = 1,
        V2 = 2
    }

    /// <summary>
    /// Marks a projection, mapping or member as checked against an SDK version; the version is
    /// kept for whoever reads the type's attributes.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Constructor | System.AttributeTargets.Property | System.AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class CheckedForSdkCompatibilityAttribute : System.Attribute
    {
        public CheckedForSdkCompatibilityAttribute(SdkCompatibility compatibility)
        {
            Compatibility = compatibility;
        }

        public SdkCompatibility Compatibility { get; }
    }
}

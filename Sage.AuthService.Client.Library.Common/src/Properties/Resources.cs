/*
 * Strings are read by name from the assembly's embedded Resources table through one
 * ResourceManager, created on first use and then reused; each property looks its string up again
 * on every access.
 */
namespace Sage.AuthService.Client.Library.Properties
{
    /// <summary>
    /// The messages of the client's argument and time-out errors.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The check and assignment are unlocked, so concurrent first calls may each create
                // a manager and the last assignment is kept.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Sage.AuthService.Client.Library.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// GetString uses the current UI culture, falling back to neutral resources, and returns
        /// null when the name is absent.
        /// </summary>
        internal static string MustSetAPIProperty { get { return ResourceManager.GetString("MustSetAPIProperty"); } }
        internal static string MustSetTokenServiceProperty { get { return ResourceManager.GetString("MustSetTokenServiceProperty"); } }
        internal static string CreateOrganisationTimeout { get { return ResourceManager.GetString("CreateOrganisationTimeout"); } }
    }
}

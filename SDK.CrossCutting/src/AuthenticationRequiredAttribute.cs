using System;

namespace SDK.CrossCutting
{
    /// <summary>
    /// Attribute used on a class that implements a persistence interface to indicate that
    /// the table needs to be Authenticated when saving
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class AuthenticationRequiredAttribute : System.Attribute
    {
        /// <summary>
        /// The flag is stored as given, so an attribute constructed with false marks a type as not
        /// requiring authentication.
        /// </summary>
        public AuthenticationRequiredAttribute(bool requiresAuthorisation)
        {
            RequiresAuthentication = requiresAuthorisation;
        }

        public bool RequiresAuthentication { get; private set; }
    }
}

using System;

namespace SDK.CrossCutting
{
    /// <summary>
    /// Attribute to refine which classes to check authorisation for
    /// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface)]
    public class AuthorisationRequiredAttribute : System.Attribute
    {
		/// <summary>
		/// Rights may be empty; the array is kept as passed, not copied.
		/// </summary>
		public AuthorisationRequiredAttribute(params AccessRights[] rightsEnum)
        {
			AccessRights = rightsEnum;
		}

		public AccessRights[] AccessRights { get; private set; }
	}
}

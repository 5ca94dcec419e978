namespace SDK.DomainServices.Security
{
    using SDK.CrossCutting;

    /// <summary>
    /// Defines an object used to allow the client service to check access rights to various 
    /// methods.
    /// </summary>
    public interface IDomainServiceSecurity
    {
        /// <summary>
        /// Find the user associated with the login details.
        /// </summary>
        /// <param name="loginDetails">The login information.</param>
        /// <returns>The associated user details or null if not found.</returns>
        /// <remarks>Used to prevent clients from using some of the query methods.</remarks>
        UserName FindUser(ILogin loginDetails);

        /// <summary>
        /// Determines if the logged on user has all of the specified access rights.
        /// </summary>
        /// <param name="accessRights">Access rights to be checked.</param>
        /// <returns>True, if the user has all of the rights, false otherwise.</returns>
        /// <remarks>Based on current user, specific to the entity context.</remarks>
        bool HasUserAllAccessRights(AccessRights[] accessRights);

        /// <summary>
        /// Determines if the logged on user has one or more of the specified access rights.
        /// </summary>
        /// <param name="accessRights">Access rights to be checked.</param>
        /// <returns>True, if the user has any one or more of the rights, false otherwise.</returns>
        /// <remarks>Based on current user, specific to the entity context.</remarks>
        bool HasUserOneOrMoreAccessRights(AccessRights[] accessRights);

        /// <summary>
        /// Get the lock details for the specified identifiers.
        /// </summary>
        /// <param name="identifiers">A list of identifier to return lock details for.</param>
        /// <returns>A results array of lock information for the identifiers, if not locked result will show.</returns>
        /// <remarks>The order of the results is the same as requested order of the identifiers.</remarks>
        ILockResultInternal[] Status(IIdentifier[] identifiers);

        /// <summary>
        /// Attempt to lock the domain entities for eventual update based on the identifiers given or reuse
        /// the current record lock if it already exists.
        /// </summary>
        /// <param name="identifiers">An array of identifiers to the domain entities that should be locked.</param>
        /// <param name="commitRequest">Is a loopback requesting the commit as part of the 'Save' operation on client, else false.</param>
        /// <returns>An array of the lock results.</returns>
        /// <remarks>
        /// It is allowable for locking to occur on null identifieries, this allows for database locking on methods 
        /// such as 'CommitChanges'. No identifiers  would be passed but a lock would be established.
        /// </remarks>
        ILockResultInternal[] Lock(IIdentifier[] identifiers, out bool commitRequest);

        /// <summary>
        /// Unlocks the domain entities given by the identifiers.
        /// </summary>
        /// <param name="identifiers">An array of identifiers to domain entities that should be unlocked.</param>
        /// <param name="commitRequest">Is a loopback requesting commit as part of a save operation, else false.</param>
        /// <returns>An array of unlock results.</returns>
        /// <remarks>
        /// It is allowable for unlock to tokenize identifiers and unlock none, this allows for database unlocking on methods 
        /// such as 'CommitChanges'. No identifiers  would be passed but a unlock would be established.
        /// </remarks>
        ILockResultInternal[] Unlock(IIdentifier[] identifiers, out bool commitRequest);
    }
}

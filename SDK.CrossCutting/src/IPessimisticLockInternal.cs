namespace SDK.CrossCutting
{
    /// <summary>
    /// Each method takes any number of identifiers and returns one result for each.
    /// </summary>
    public interface IPessimisticLockInternal
    {
        /// <summary>
        /// Returns the lock status of the specified employees
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        ILockResultInternal[] Status(params IIdentifier[] identifier);

        /// <summary>
        /// Tries to lock the specified employees
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        ILockResultInternal[] Lock(params IIdentifier[] identifier);

        /// <summary>
        /// Unlocks the specified employees
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        ILockResultInternal[] Unlock(params IIdentifier[] identifier);
    }
}

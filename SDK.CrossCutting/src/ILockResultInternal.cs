namespace SDK.CrossCutting
{
    /// <summary>
    /// Owner and EmployeeUID describe the lock the result reports on.
    /// </summary>
    public interface ILockResultInternal
    {
        LockStatus LockStatus { get; set; }
        LockType LockType { get; set; }
        ILockOwnerInternal Owner { get; set; }

        /// <summary>
        /// The employee's UID, if the LockType is related to an employee (e.g. Employee)
        /// </summary>
        IIdentifier EmployeeUID { get; set; }
    }
}

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Implicit values start at 0, so the default value is ExistsInService.
    /// </summary>
    public enum HRUserStatus
    {
        ExistsInService,
        AddToService,
        RemoveFromService,
        Transient,

        // The names the access rights screen gives the same states: an account in the service,
        // one added here awaiting sign-in, one marked for deletion, and an unsaved addition
        // dropped again.
        Active = ExistsInService,
        PendingSagePaySignIn = AddToService,
        ToBeDeleted = RemoveFromService,
        ToBeDeletedPendingSagePaySignIn = Transient,
    }
}

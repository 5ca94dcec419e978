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
    }
}

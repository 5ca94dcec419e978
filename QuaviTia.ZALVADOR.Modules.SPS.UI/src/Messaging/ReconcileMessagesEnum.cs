namespace SPS.UI.Messaging
{
    /// <summary>
    /// The tokens the reconcile tab's two grids send each other by: a payee or an employee chosen,
    /// or the payees reloaded.
    /// </summary>
    public enum ReconcileMessagesEnum
    {
        ReconcilePayeeSelected,
        ReconcileEmployeeSelected,
        ReconcileRefreshed
    }
}

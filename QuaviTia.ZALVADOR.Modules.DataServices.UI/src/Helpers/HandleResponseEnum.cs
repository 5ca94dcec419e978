namespace DataServices.UI.Helpers
{
    /// <summary>
    /// How to deal with a failed Data Services call: connect again, send the user to the
    /// management centre, or treat it as a failure.
    /// </summary>
    public enum HandleResponseEnum
    {
        Failure,
        Reconnect,
        LaunchManagementCentre
    }
}

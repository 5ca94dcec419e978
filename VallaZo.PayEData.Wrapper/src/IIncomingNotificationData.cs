namespace VallaZo.PayEData.Wrapper
{
    /// <summary>
    /// The payroll's side of applying the tax authority's notices: which notices it acts on, by
    /// the name of the action interface the e-submissions component asks for (e.g. "IP6Action1"),
    /// and the actioner that applies one.
    /// </summary>
    public interface IIncomingNotificationData
    {
        bool Actions(ref string bstrIdentifier);

        /// <summary>
        /// Null for a notice the payroll does not act on.
        /// </summary>
        IIncomingNotificationAction GetActioner(ref string bstrIdentifier);
    }

    /// <summary>
    /// Applies one notice, whose values the component has set through the action interfaces the
    /// actioner implements, to the employee it names; errors go to the receiver.
    /// </summary>
    public interface IIncomingNotificationAction
    {
        bool Action(IIncomingNotifActionErrorReceiver pIErrReceiver);
    }
}

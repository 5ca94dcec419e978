namespace ImportTimesheets.AppServices
{
    /// <summary>
    /// A pay element with how closely its name matches the name a timesheet gives.
    /// </summary>
    internal class StringMatch<TPayment, TMatch>
    {
        internal StringMatch(TPayment payment, TMatch match)
        {
            Payment = payment;
            Match = match;
        }

        internal TPayment Payment { get; }

        internal TMatch Match { get; }
    }
}

namespace QuaviTia.Payroll.UI.SolviVan.Interfaces
{
    /// <summary>
    /// The outcome of a sign-in: its status, the access token when signed in, and texts for the
    /// user otherwise.
    /// </summary>
    public interface ISolviVanResponse
    {
        string MessageTitle { get; set; }
        string AdditionalInfo { get; set; }
        SolviVanStatus Status { get; set; }
        string Token { get; set; }
    }
}

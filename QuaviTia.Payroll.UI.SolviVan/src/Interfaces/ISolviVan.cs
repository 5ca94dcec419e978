namespace QuaviTia.Payroll.UI.SolviVan.Interfaces
{
    /// <summary>
    /// The sign-in client settings: the client, the scope and audience it asks for, and the user
    /// whose tokens are stored.
    /// </summary>
    public interface ISolviVan
    {
        string Scope { get; set; }
        string UserId { get; set; }
        string Audience { get; set; }
        string ClientId { get; set; }
    }
}

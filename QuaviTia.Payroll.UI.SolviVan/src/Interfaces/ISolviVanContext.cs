namespace QuaviTia.Payroll.UI.SolviVan.Interfaces
{
    /// <summary>
    /// The sign-in domain with the client settings used against it.
    /// </summary>
    public interface ISolviVanContext
    {
        string Domain { get; set; }
        ISolviVan SolviVan { get; set; }
    }
}

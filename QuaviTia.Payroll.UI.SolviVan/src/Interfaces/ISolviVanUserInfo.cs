namespace QuaviTia.Payroll.UI.SolviVan.Interfaces
{
    /// <summary>
    /// The signed-in user's e-mail address and names, as far as the sign-in service gives them.
    /// </summary>
    public interface ISolviVanUserInfo
    {
        string Email { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }
}

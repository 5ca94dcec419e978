namespace CalbeTro.Payroll.Business.Reporting.Core.Services.Erm
{
    /// <summary>
    /// A client of one of the online business services (organisation, employees, documents,
    /// provisioning, access control), reached at BaseUrl with the user's bearer token.
    /// </summary>
    public interface IAtlasClient
    {
        string BaseUrl { get; set; }

        void SetToken(string token);
    }
}

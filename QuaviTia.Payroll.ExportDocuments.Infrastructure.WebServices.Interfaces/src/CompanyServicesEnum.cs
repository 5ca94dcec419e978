namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// The services a company is registered for; each goes to the service by its upper-case name.
    /// </summary>
    public enum CompanyServicesEnum
    {
        LegalDrift,
        Hmrc
    }
}

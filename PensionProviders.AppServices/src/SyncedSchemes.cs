/*
 * Row shape for pension schemes synced with a provider: each links the provider's reference and
 * UID to a local pension reference, with employee and employer contributions, their contribution
 * types and a primary flag. With no Table attribute, SQLite-net names the table after the class.
 */
using SDK.DomainServices.Interfaces;
using SQLite;

namespace PensionProviders.AppServices
{
    class SyncedSchemes : JsonTable
    {

        public string Provider { get; set; }
        public string ProviderReference { get; set; }
        public int PensionReference { get; set; }
        public string PensionUID { get; set; }
        public string Description { get; set; }
        public double EmployeeContrib { get; set; }
        public PensionContributionType EmployeeContribType { get; set; }
        public double EmployerContrib { get; set; }
        public PensionContributionType EmployerContribType { get; set; }
        public bool Primary { get; set; }
    }
}

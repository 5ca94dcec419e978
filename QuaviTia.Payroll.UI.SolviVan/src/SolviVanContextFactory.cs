namespace QuaviTia.Payroll.UI.SolviVan
{
    /// <summary>
    /// Builds the sign-in context of a payroll user: the production sign-in domain and client, or
    /// the pre-production ones, with the audience and scope the caller read from its settings.
    /// </summary>
    public static class SolviVanContextFactory
    {
        private const string ProductionDomain = "id.prodhost.example";
        private const string PreProductionDomain = "id-pp.devhost.example";
        private const string ProductionClientId = "payroll";
        private const string PreProductionClientId = "payroll-pp";

        public static SolviVanContext GetContext(bool preProdSolviVan, string userId, string audience, string scope)
        {
            return new SolviVanContext
            {
                Domain = preProdSolviVan ? PreProductionDomain : ProductionDomain,
                SolviVan = new SolviVan
                {
                    ClientId = preProdSolviVan ? PreProductionClientId : ProductionClientId,
                    UserId = userId ?? string.Empty,
                    Audience = audience ?? string.Empty,
                    Scope = scope ?? string.Empty
                }
            };
        }
    }
}

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Where a client of the wage verification API sends its calls and the bearer token it sends
    /// with them.
    /// </summary>
    public class Configuration
    {
        public Configuration()
        {
        }

        public Configuration(string basePath)
        {
            BasePath = basePath;
        }

        /// <summary>
        /// The address of the API; the operation paths are appended to it.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Sent as "Authorization: Bearer ..." with every call.
        /// </summary>
        public string AccessToken { get; set; }
    }
}

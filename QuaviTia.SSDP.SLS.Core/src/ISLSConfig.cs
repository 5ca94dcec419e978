namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Settings for reaching the licensing service. The timeout is given in milliseconds.
    /// </summary>
    public interface ISLSConfig
    {
        string SourceID { get; set; }
        string SourceVersion { get; set; }
        string Locale { get; set; }
        string RepositoryPath { get; set; }
        string LoggingConfigFile { get; set; }
        int ServiceTimeoutMilliSecs { get; set; }
        int Port { get; set; } //if a custom port number is required to communicate with the license sever. If not set the default will be used

    }
}

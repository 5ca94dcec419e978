namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces
{
    /// <summary>
    /// Settings of the online documents service: where it is, how many records go in one upload
    /// or download page, and whether the payloads sent are written to disk.
    /// </summary>
    public interface IExportDocumentsOptions
    {
        bool LogJsonPayloads { get; set; }

        int UploadPageSize { get; set; }

        int DownloadPageSize { get; set; }

        string ServiceUrl { get; set; }

        /// <summary>
        /// Address of the HR portal sign-in, with {0} for the company's sub domain.
        /// </summary>
        string HrPortalUrl { get; set; }
    }
}
